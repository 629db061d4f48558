/*
 * xunit tests drive the property types through their public calls, against locals and a managed
 * field. Static read and write helpers go into the fastdelegate structs, with the local's address
 * passed as the object pointer.
 */
using System;
using System.ComponentModel;
using editor;
using fastdelegate;
using Xunit;

namespace tests
{
    public unsafe class property_tests
    {
        /// <summary>
        /// The helpers match the signatures that get_float, set_float, get_int and set_int expect,
        /// and each treats the object pointer as the address of the value itself.
        /// </summary>
        private static float read_float(void* @object)
        {
            return *(float*)@object;
        }

        private static void write_float(void* @object, float value)
        {
            *(float*)@object = value;
        }

        private static int read_int(void* @object)
        {
            return *(int*)@object;
        }

        private static void write_int(void* @object, int value)
        {
            *(int*)@object = value;
        }

        [Fact]
        public void float_steps_by_its_factor_and_takes_only_a_float()
        {
            float value = 1;
            float step = 2;
            property_float property = new property_float(new get_float(&value, &read_float), new set_float(&value, &write_float), 0.5f);
            // The assertion expects 1 stepped by 2 with factor 0.5 to give 2, which fits 1 + 2 ×
            // 0.5.
            property.increment(ref step);
            Assert.Equal(2f, value);
            // The literal 3.0 boxes a double, not a float, so set_value is expected to throw.
            Assert.Throws<InvalidCastException>(() => property.set_value(3.0));
        }

        [Fact]
        public void integer_reaches_its_getter_and_setter()
        {
            int value = 1;
            property_integer property = new property_integer(new get_int(&value, &read_int), new set_int(&value, &write_int));
            property.set_value(5);
            Assert.Equal(5, value);
            // Writing the local directly checks that get_value reads through the getter each time.
            value = 7;
            Assert.Equal(7, property.get_value());
        }

        [Fact]
        public void references_write_through_their_pointers()
        {
            float value = 3;
            float step = 4;
            // Expects 3 + 4 × 0.25 = 4, written into the local through its pointer.
            new property_float_reference(&value, 0.25f).increment(ref step);
            Assert.Equal(4f, value);
            int integer = 1;
            property_integer_reference property = new property_integer_reference(&integer);
            object before = property.get_value();
            property.set_value(2);
            Assert.Equal(2, integer);
            // The value in before was boxed before set_value ran, so it keeps 1 after the int
            // becomes 2.
            Assert.Equal(1, before);
        }

        /// <summary>
        /// Keeps the vector in a public field so the tests can set and inspect it directly.
        /// </summary>
        private class vec3f_property : property_vec3f_base
        {
            public vec3f_property() : base(1)
            {
            }

            public override vec3f* get_value_raw(vec3f* result)
            {
                *result = m_value;
                return result;
            }

            public override void set_value_raw(vec3f vec3f)
            {
                m_value = vec3f;
            }

            public vec3f m_value;
        }

        [Fact]
        public void vec3f_container_sets_one_component()
        {
            vec3f_property property = new vec3f_property();
            property.m_value = new vec3f { x = 1, y = 2, z = 3 };
            object container = property.get_value();
            // get_value yields an object whose descriptors include x, y and z; setting y alone
            // must leave x and z unchanged.
            TypeDescriptor.GetProperties(container)["y"].SetValue(container, 5f);
            Assert.Equal(new vec3f { x = 1, y = 5, z = 3 }, property.m_value);
            property.Dispose();
        }

        [Fact]
        public void vec3f_left_to_the_collector_is_finalized()
        {
            // Ten instances are dropped without Dispose, and the test passes if forced collection
            // and finalization finish.
            for (int i = 0; i < 10; i++)
            {
                new vec3f_property();
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private class collection_property : property_collection_base
        {
            private static property_container create_item()
            {
                return new property_container();
            }

            protected override property_holder_collection* collection()
            {
                return m_collection;
            }

            /// <summary>
            /// The holder struct is copied into unmanaged memory so it can be reached through a
            /// pointer, with create_item as its factory.
            /// </summary>
            private property_holder_collection* m_collection = native_memory.@new(new property_holder_collection(&create_item));
        }

        [Fact]
        public void collection_adds_replaces_and_removes_items()
        {
            collection_property property = new collection_property();
            property_container first = property.create();
            property_container second = property.create();
            property_container third = property.create();
            property.Add(first);
            property.Add(second);
            // Setting index 1 swaps second for third, and removing first then leaves only third.
            property[1] = third;
            property.Remove(first);
            Assert.Same(third, Assert.Single(property));
            Assert.False(property.Contains(second));
            // A string is not an item, so Contains must return false.
            Assert.False(property.Contains("third"));
            // The expected text matches property_collection_converter's format for one item.
            Assert.Equal("(1 items)", TypeDescriptor.GetConverter(property).ConvertToString(property));
        }
    }
}
