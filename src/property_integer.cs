/*
 * Exposes an int reached through a native getter and setter delegate pair as an editable property.
 * It follows the same pattern as property_float but has no increment support. The delegates are
 * held in native memory and freed by Dispose or by the finalizer.
 */
using System;
using editor.controls;

namespace editor
{
    public unsafe class property_integer : property_value, IDisposable
    {
        public property_integer(fastdelegate.get_int getter, fastdelegate.set_int setter)
        {
            // Both delegates are placed in native memory that only release frees.
            m_getter = native_memory.@new(getter);
            m_setter = native_memory.@new(setter);
        }

        ~property_integer()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                on_dispose();
            }
            else
            {
                release();
            }
        }

        private void on_dispose()
        {
            release();
        }

        private void release()
        {
            // Both dispose paths end here.
            native_memory.delete(m_getter);
            native_memory.delete(m_setter);
        }

        public override object get_value()
        {
            return m_getter->invoke();
        }

        public override void set_value(object @object)
        {
            // The unboxing cast requires a boxed int; a boxed long or float throws
            // InvalidCastException.
            m_setter->invoke((int)@object);
        }

        private fastdelegate.get_int* m_getter;
        private fastdelegate.set_int* m_setter;
    }
}
