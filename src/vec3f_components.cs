/*
 * Exposes a vec3f property's x, y and z as separate float accessors whose signatures match
 * get_float and set_float. Each accessor treats its void* as a vec3f_components and reaches the
 * owner through the stored handle. A setter reads the whole vector, changes one component and
 * writes the whole vector back, so y_setter with 5 on (1, 2, 3) stores (1, 5, 3). The handle is
 * kept as an IntPtr so the struct holds no managed reference.
 */
using System;
using System.Runtime.InteropServices;

namespace editor
{
    /// <summary>
    /// Its weak handle lets the property_vec3f_base be finalized.
    /// </summary>
    public unsafe struct vec3f_components
    {
        public vec3f_components(property_vec3f_base owner)
        {
            m_owner = GCHandle.ToIntPtr(GCHandle.Alloc(owner, GCHandleType.Weak));
        }

        /// <summary>
        /// Frees the weak handle; call it once, after which owner() can no longer resolve.
        /// </summary>
        public void free()
        {
            GCHandle.FromIntPtr(m_owner).Free();
        }

        private static property_vec3f_base owner(void* @object)
        {
            // The pointer must address a vec3f_components whose handle is still allocated and
            // whose owner is still alive.
            return (property_vec3f_base)GCHandle.FromIntPtr(((vec3f_components*)@object)->m_owner).Target;
        }

        private static vec3f get(void* @object)
        {
            vec3f value;
            return *owner(@object).get_value_raw(&value);
        }

        public static float x_getter(void* @object)
        {
            return get(@object).x;
        }

        public static float y_getter(void* @object)
        {
            return get(@object).y;
        }

        public static float z_getter(void* @object)
        {
            return get(@object).z;
        }

        public static void x_setter(void* @object, float x)
        {
            vec3f value = get(@object);
            value.x = x;
            owner(@object).set_value_raw(value);
        }

        public static void y_setter(void* @object, float y)
        {
            vec3f value = get(@object);
            value.y = y;
            owner(@object).set_value_raw(value);
        }

        public static void z_setter(void* @object, float z)
        {
            vec3f value = get(@object);
            value.z = z;
            owner(@object).set_value_raw(value);
        }

        private IntPtr m_owner;
    }
}
