/*
 * Exposes a float reached through a native getter and setter delegate pair as an editable property
 * that can be stepped. Values travel as boxed objects. increment scales each step by a fixed
 * factor. The delegates are placed in native memory when the object is constructed and freed
 * either by Dispose or by the finalizer.
 */
using System;
using editor.controls;
using fastdelegate;

namespace editor
{
    public unsafe class property_float : property_value, property_incrementable, IDisposable
    {
        public property_float(get_float getter, set_float setter, float increment_factor)
        {
            // Both delegates live in native memory owned by this object until release frees them.
            m_getter = native_memory.@new(getter);
            m_setter = native_memory.@new(setter);
            m_increment_factor = increment_factor;
        }

        ~property_float()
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
            native_memory.delete(m_getter);
            native_memory.delete(m_setter);
            // A second release, as a vec3f's container may make after finalization, frees nothing.
            m_getter = null;
            m_setter = null;
        }

        public override object get_value()
        {
            return m_getter->invoke();
        }

        public override void set_value(object @object)
        {
            // The unboxing cast accepts only a boxed float; a boxed double or int throws
            // InvalidCastException.
            m_setter->invoke((float)@object);
        }

        public virtual void increment(ref float increment)
        {
            // The step is scaled, then added to the current value: with a value of 2, a step of 1
            // and a factor of 0.1, the setter receives 2.1.
            set_value((float)get_value() + (increment*m_increment_factor));
        }

        private fastdelegate.get_float* m_getter;
        private fastdelegate.set_float* m_setter;
        private float m_increment_factor;
    }
}
