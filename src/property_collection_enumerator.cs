/*
 * Walks a property_holder_collection's list by index through a pointer, reading the list and its
 * count again on each call. The index starts at -1, so MoveNext must run before Current, which
 * would otherwise index -1.
 */
using System.Collections;

namespace editor
{
    public unsafe class property_collection_enumerator : IEnumerator
    {
        public property_collection_enumerator(property_holder_collection* collection)
        {
            m_collection = collection;
        }

        public object Current
        {
            get { return m_collection->items()[m_index]; }
        }

        public bool MoveNext()
        {
            return ++m_index < m_collection->items().Count;
        }

        public void Reset()
        {
            m_index = -1;
        }

        private property_holder_collection* m_collection;
        private int m_index = -1;
    }
}
