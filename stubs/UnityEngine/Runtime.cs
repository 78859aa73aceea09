// Stand-in for the UnityScript runtime helpers that compiled UnityScript calls, written from the
// game's scripts: an untyped growing array, and calls by name.
using System;
using System.Collections;
using System.Collections.Generic;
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
