using System;
using editor.controls;

namespace editor
{
    public unsafe class property_integer_reference : property_value, IDisposable
    {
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
            // Null means no holder was allocated, so there is nothing to delete.
            if (m_value != null)
            {
                native_memory.delete(m_value);
            }
        }

        public override object get_value()
        {
            // Dereferences the holder's pointer and boxes a copy of the int, so later changes to
            // it don't show in the returned object.
            return *m_value->get();
        }

        private int_value_holder* m_value;
    }
}
