// Stand-in for Scripting.Dictionary, the Windows Script Runtime's dictionary (a COM class that no
// package serves on this platform). Only what the parts use: a keyed collection of items.
using System.Collections.Generic;

namespace Scripting
{
    public class Dictionary
    {
        private readonly Dictionary<object, object> m_dicItems = new Dictionary<object, object>();

        public void Add(ref object Key, ref object Item)
        {
            m_dicItems.Add(Key, Item);
        }

        public int Count
        {
            get { return m_dicItems.Count; }
        }
    }
}
