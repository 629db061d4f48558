/*
 * Builds a demo window in which a PropertyGrid, docked to fill the form, edits a
 * property_container holding three values. The float and the integer live in unmanaged memory from
 * native_memory.@new, and the vec3f lives in a managed field of vec3f_property.
 */
using System.Windows.Forms;
using editor;

namespace example
{
    public unsafe class vec3f_property : property_vec3f_base
    {
        public vec3f_property() : base(1)
        {
        }

        /// <summary>
        /// Fills the caller's buffer with a copy of the whole vector and returns that same pointer,
        /// so the caller can dereference the result directly.
        /// </summary>
        public override vec3f* get_value_raw(vec3f* result)
        {
            *result = m_value;
            return result;
        }

        public override void set_value_raw(vec3f vec3f)
        {
            m_value = vec3f;
        }

        private vec3f m_value;
    }

    public static unsafe class program
    {
        public static void Main()
        {
            property_container container = new property_container();
            container.add_property("float", new property_float_reference(native_memory.@new(1.5f), 1));
            container.add_property("integer", new property_integer_reference(native_memory.@new(2)));
            container.add_property("vec3f", new vec3f_property());
            Form form = new Form();
            form.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = container });
            Application.Run(form);
        }
    }
}
