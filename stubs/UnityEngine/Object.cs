// Stand-in for the game engine's object model (UnityEngine): objects, components and behaviours,
// written from what the game's scripts and the example host call. It is not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Copies the object with its children and components into the level, alive at once.</summary>
        public static Object Instantiate(Object original)
        {
            GameObject copy = ObjectOf(original).Copy(original.name + "(Clone)");
            Engine.AwakenNew();
            return original is Component ? copy.GetComponent(original.GetType()) : copy;
        }

        public static void Destroy(Object obj)
        {
            // Only a GameObject can be destroyed in this stub: a Component fails the cast and
            // throws, whereas Unity's Destroy removes just that component.
            Engine.destroying.Add((GameObject) obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ObjectOf(target).kept = true;
        }

        static GameObject ObjectOf(Object obj)
        {
            return obj as GameObject ?? ((Component) obj).gameObject;
        }
    }

    public class GameObject : Object
    {
        public readonly List<Component> components = new List<Component>();
        internal bool kept;
        internal bool awake;

        /// <summary>Makes the object in the level; Engine.Prefab takes it out again.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Renderer renderer => GetComponent<Renderer>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Animation animation => GetComponent<Animation>();
        public Collider collider => GetComponent<Collider>();

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T) AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var component = (Component) Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T) GetComponent(typeof(T));
        }

        public Component GetComponent(string type)
        {
            return components.FirstOrDefault(c => c.GetType().Name == type);
        }

        /// <summary>A new object with copies of this one's components and children. Like the
        /// engine's serializer, it copies values, strings and engine object references.</summary>
        internal GameObject Copy(string copyName)
        {
            var copy = new GameObject(copyName);
            foreach (Component component in components)
            {
                Component made = component is Transform ? copy.transform : copy.AddComponent(component.GetType());
                for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        // Unlike Unity's serializer, this copies private fields Unity would not
                        // serialize and skips arrays and lists. It also leaves references to
                        // objects inside the copied hierarchy pointing at the originals rather
                        // than at their clones.
                        if (field.FieldType.IsValueType || field.FieldType == typeof(string) || typeof(Object).IsAssignableFrom(field.FieldType))
                        {
                            field.SetValue(made, field.GetValue(component));
                        }
                    }
                }
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Copy(child.name).transform.parent = copy.transform;
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public Transform transform => gameObject.transform;
        public Rigidbody rigidbody => gameObject.rigidbody;
        public Renderer renderer => gameObject.renderer;
        public AudioSource audio => gameObject.audio;
        public Animation animation => gameObject.animation;
        public Collider collider => gameObject.collider;

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(string type)
        {
            return gameObject.GetComponent(type);
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// Position and rotation are plain fields, not combined with the parent's, so moving a
        /// parent leaves its children in place, unlike Unity, where a child follows its parent.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 up => rotation * Vector3.up;

        public Transform Find(string childName)
        {
            return children.FirstOrDefault(c => c.name == childName);
        }

        public Vector3 TransformPoint(float x, float y, float z)
        {
            return position + rotation * new Vector3(x, y, z);
        }

        public void LookAt(Transform target)
        {
            LookAt(target, Vector3.up);
        }

        public void LookAt(Transform target, Vector3 worldUp)
        {
            rotation = Quaternion.LookRotation(target.position - position, worldUp);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }

        public Coroutine StartCoroutine_Auto(IEnumerator routine)
        {
            return StartCoroutine(routine);
        }

        public static void print(object message)
        {
            // print writes to standard error here; in Unity it goes to the engine's log, as
            // Debug.Log does.
            Console.Error.WriteLine(message);
        }
    }

    /// <summary>A running coroutine: the frame and time at which it goes on.</summary>
    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int resumeFrame;
        internal float resumeTime;
    }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}
