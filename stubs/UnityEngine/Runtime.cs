// Stand-in for the UnityScript and Boo runtime helpers that compiled UnityScript calls, written from
// the game's scripts: an untyped growing array, and calls and property access by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace UnityScript.Lang
{
    /// <summary>An indexable list that grows when an index past its end is set.</summary>
    public class Array
    {
        readonly List<object> items = new List<object>();

        public object this[int index]
        {
            get => items[index];
            set
            {
                while (items.Count <= index)
                {
                    items.Add(null);
                }
                items[index] = value;
            }
        }
    }

    public static class UnityRuntimeServices
    {
        /// <summary>Calls the method by name; a returned IEnumerator runs as the target's coroutine.</summary>
        public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
        {
            object result = target.GetType().GetMethod(name).Invoke(target, args);
            if (result is IEnumerator routine && target is MonoBehaviour behaviour)
            {
                behaviour.StartCoroutine(routine);
            }
            return result;
        }
    }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static bool EqualityOperator(object lhs, object rhs)
        {
            return Equals(lhs, rhs);
        }

        public static object GetProperty(object target, string name)
        {
            PropertyInfo property = target.GetType().GetProperty(name);
            return property != null ? property.GetValue(target) : target.GetType().GetField(name).GetValue(target);
        }

        public static object SetProperty(object target, string name, object value)
        {
            PropertyInfo property = target.GetType().GetProperty(name);
            if (property != null)
            {
                property.SetValue(target, value);
            }
            else
            {
                target.GetType().GetField(name).SetValue(target, value);
            }
            return value;
        }

        public static object Coerce(object value, Type toType)
        {
            return value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);
        }
    }
}
