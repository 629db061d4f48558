/*
 * Presents a three-component float vector as an expandable property. Its value is a
 * property_container holding x, y and z property_float children, whose delegates target a native
 * vec3f_components object that is given this instance. Subclasses provide raw access to the whole
 * vector through get_value_raw and set_value_raw. set_value ignores its input, so edits arrive
 * through the component properties.
 */
using System;
using editor.controls;
using fastdelegate;

namespace editor
{
    public abstract unsafe class property_vec3f_base : property_value, property_container_holder, IDisposable
    {
        public abstract vec3f* get_value_raw(vec3f* result);
        public abstract void set_value_raw(vec3f vec3f);

        protected property_vec3f_base(float increment_factor)
        {
            // Must be created before the container, because each component delegate below takes
            // its address.
            m_components = native_memory.@new(new vec3f_components(this));
            m_container = new property_container();
            // All three components share the same increment factor, so a step changes x, y and z
            // by the same scaled amount.
            m_container.add_property("x", new property_float(new get_float(m_components, &vec3f_components.x_getter), new set_float(m_components, &vec3f_components.x_setter), increment_factor));
            m_container.add_property("y", new property_float(new get_float(m_components, &vec3f_components.y_getter), new set_float(m_components, &vec3f_components.y_setter), increment_factor));
            m_container.add_property("z", new property_float(new get_float(m_components, &vec3f_components.z_getter), new set_float(m_components, &vec3f_components.z_setter), increment_factor));
        }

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
            // The container is disposed before the components it points into are freed and
            // deleted.
            if (m_container != null)
            {
                m_container.Dispose();
            }
            m_components->free();
            native_memory.delete(m_components);
        }

        private property_container m_container;

        public override object get_value()
        {
            // Returning the container rather than a vector lets editors show x, y and z as child
            // properties.
            return m_container;
        }

        public override void set_value(object @object)
        {
        }

        private vec3f_components* m_components;
    }
}
