/*
 * Gives a PropertyGrid a set of named values in place of reflected members. add_property wraps
 * each property_value in a private descriptor, and the grid's reads and writes go straight to that
 * property_value, ignoring the component argument. ExpandableObjectConverter lets a container that
 * is itself a property value open in place. Dispose forwards disposal to the values that implement
 * IDisposable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace editor
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class property_container : CustomTypeDescriptor, IDisposable
    {
        public void add_property(string name, property_value value)
        {
            m_properties.Add(new property_descriptor(name, value));
        }

        public override PropertyDescriptorCollection GetProperties()
        {
            // Builds a new collection on each call, so a property added later appears the next
            // time the grid asks.
            return new PropertyDescriptorCollection(m_properties.ToArray());
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // Ignores the attribute filter and returns every property.
            return GetProperties();
        }

        public void Dispose()
        {
            foreach (property_descriptor property in m_properties)
            {
                (property.m_value as IDisposable)?.Dispose();
            }
        }

        private List<property_descriptor> m_properties = new List<property_descriptor>();

        private class property_descriptor : PropertyDescriptor
        {
            public property_descriptor(string name, property_value value) : base(name, null)
            {
                m_value = value;
            }

            public override object GetValue(object component)
            {
                return m_value.get_value();
            }

            public override void SetValue(object component, object value)
            {
                m_value.set_value(value);
            }

            // So that a collection's Editor and TypeConverter reach the grid.
            public override Type PropertyType
            {
                // Calls get_value on every read, so get_value must never return null, since
                // GetType is called on its result.
                get { return m_value.get_value().GetType(); }
            }

            public override Type ComponentType
            {
                get { return typeof(property_container); }
            }

            public override bool IsReadOnly
            {
                get { return false; }
            }

            public override bool CanResetValue(object component)
            {
                return false;
            }

            public override void ResetValue(object component)
            {
            }

            public override bool ShouldSerializeValue(object component)
            {
                return false;
            }

            public property_value m_value;
        }
    }
}
