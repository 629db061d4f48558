/*
 * Exposes an int stored at a raw pointer as an editable property. A native int_value_holder wraps
 * the pointer, and get_value and set_value dereference it directly. The holder is freed by Dispose
 * or by the finalizer.
 */
using System;
using editor.controls;

namespace editor
{
    public unsafe class property_integer_reference : property_value, IDisposable
    {
        public property_integer_reference(int* value)
        {
            // The pointer must outlive this object, because every read and write goes through it.
            m_value = native_memory.@new(new int_value_holder(value));
        }

        ~property_integer_reference()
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
            // Returns a boxed copy, not a live reference.
            return *m_value->get();
        }

        public override void set_value(object @object)
        {
            *m_value->get() = (int)@object;
        }

        /// <summary>
        /// Native memory owned by this object, released on either dispose path.
        /// </summary>
        private int_value_holder* m_value;
    }
}
