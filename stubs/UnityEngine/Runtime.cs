// Stand-in for the UnityScript runtime's untyped growing array, written from the game's scripts.
using System.Collections.Generic;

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
}
