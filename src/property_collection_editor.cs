/*
 * Makes the collection editor dialog build new items through the collection's own factory.
 * EditValue stores the collection before the dialog opens, so CreateInstance ignores itemType and
 * returns m_collection.create().
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace editor
{
    public class property_collection_editor : CollectionEditor
    {
        public property_collection_editor(Type type) : base(type)
        {
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            m_collection = (property_collection_base)value;
            return base.EditValue(context, provider, value);
        }

        protected override object CreateInstance(Type itemType)
        {
            return m_collection.create();
        }

        private property_collection_base m_collection;
    }
}
