/*
 * Shows a property_collection_base as "(N items)" text, for example "(1 items)" for one item.
 * Other values or target types fall through to the base converter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace editor
{
    public class property_collection_converter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is property_collection_base collection)
            {
                return "(" + collection.Count + " items)";
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
