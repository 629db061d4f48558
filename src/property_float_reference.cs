/*
 * Exposes a float stored at a raw pointer as an editable, steppable property. A native
 * float_value_holder wraps the pointer, and both reads and writes dereference it directly, with no
 * delegates involved. The holder is freed by Dispose or by the finalizer.
 */
using System;
using editor.controls;

namespace editor
{
    public unsafe partial class property_float_reference : property_value, property_incrementable, IDisposable
    {
        public property_float_reference(float* value, float increment_factor)
        {
            // The caller's pointer must stay valid for as long as this property is in use. The
            // holder that wraps it is allocated in native memory and freed in release.
            m_value = native_memory.@new(new float_value_holder(value));
            m_increment_factor = increment_factor;
        }

        ~property_float_reference()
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
            if (m_value != null)
            {
                native_memory.delete(m_value);
            }
        }
                
        public override object get_value()
        {
            // Boxes a copy of the current value; changing the returned object does not write back
            // through the pointer.
            return *m_value->get();
        }

        public override void set_value(object @object)
        {
            *m_value->get() = (float)@object;
        }

        public virtual void increment(ref float increment)
        {
            // With a step of -2 and a factor of 0.5, the stored float decreases by 1.
            set_value((float)get_value() + (increment * m_increment_factor));
        }

        private float_value_holder* m_value;
        private float m_increment_factor;
    }
}
