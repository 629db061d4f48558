using System;
using editor.controls;

namespace editor
{
    /// <summary>
    /// Base for vec3f properties: the value handed to the grid is a container object, and disposing
    /// this wrapper disposes that container.
    /// </summary>
    public abstract unsafe class property_vec3f_base : property_value, property_container_holder, IDisposable
    {
        public abstract vec3f* get_value_raw(vec3f* p0);
        public abstract void set_value_raw(vec3f vec3f);

        ~property_vec3f_base()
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
            // A null container means none was created, so there is nothing to dispose.
            IDisposable container = m_container;
            if (container != null)
            {
                container.Dispose();
            }
        }

        private property_container m_container;

        /// <summary>
        /// Returns the container itself, not a vec3f value.
        /// </summary>
        public override object get_value()
        {
            return m_container;
        }

        private vec3f_components* m_components;
    }
}
