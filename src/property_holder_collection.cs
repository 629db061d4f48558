/*
 * Keeps an item factory and a list of containers in a struct that can live in unmanaged memory.
 * The list sits behind a normal GCHandle because the collector cannot see references held in
 * native memory, so items() returns the same list on every call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace editor
{
    public unsafe struct property_holder_collection
    {
        public property_holder_collection(delegate*<property_container> create)
        {
            m_create = create;
            m_items = GCHandle.ToIntPtr(GCHandle.Alloc(new List<property_container>()));
        }

        public List<property_container> items()
        {
            return (List<property_container>)GCHandle.FromIntPtr(m_items).Target;
        }

        public property_container create()
        {
            return ((delegate*<property_container>)m_create)();
        }

        // void*, as in fastdelegate.
        private void* m_create;
        private IntPtr m_items;
    }
}
