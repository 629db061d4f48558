/*
 * Presents a native property_holder_collection as a non-generic IList of property_container items,
 * and attaches property_collection_editor and property_collection_converter to it through
 * attributes. Subclasses supply only collection(). Every list member goes through
 * collection()->items() on each call, so the native collection is the only store and nothing is
 * cached here. The object is its own value: get_value hands back this instance, and set_value
 * discards what it is given.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using fastdelegate;
using System.Collections;
using System.Drawing.Design;

namespace editor
{
    [Editor(typeof(property_collection_editor), typeof(UITypeEditor))]
    [TypeConverter(typeof(property_collection_converter))]
    public abstract unsafe partial class property_collection_base : property_value, IList, IDisposable
    {
        public property_collection_base()
        {
        }

        /// <summary>
        /// Called again on every access, so the pointer it returns must stay valid for as long as
        /// this object is in use.
        /// </summary>
        protected abstract property_holder_collection* collection();

        public property_container create()
        {
            return collection()->create();
        }

        ~property_collection_base()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Empty because the base keeps no state of its own. The finalizer and Dispose() both end
        /// up here, so a subclass only needs to override this one method.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public override object get_value()
        {
            // The list itself is the value, so edits act on the live native items rather than on a
            // copy.
            return this;
        }

        public override void set_value(object @object)
        {
        }

        /************************************IEnumerable interface :Required***************************************/

        public virtual IEnumerator GetEnumerator()
        {
            return new property_collection_enumerator(collection());
        }

        /************************************ICollection interface:Required operations***************************************/

        public virtual int Count
        {
            get { return collection()->items().Count; }
        }

        public virtual void CopyTo(Array array, int index)
        {
            ((ICollection)collection()->items()).CopyTo(array, index);
        }

        public virtual bool IsSynchronized
        {
            get { return false; }
        }

        public virtual object SyncRoot
        {
            get { return this; }
        }
        public virtual bool Contains(object value)
        {
            // Depends on IndexOf returning -1 when the value is absent.
            return (IndexOf(value) > -1);
        }

        /****************************************IList: Required operations***************************************/

        public virtual int Add(object value)
        {
            // The cast throws for anything that is not a property_container. The returned index
            // assumes Add appends: with 3 items already present, the new one is reported at 2.
            collection()->items().Add((property_container)value);
            return Count - 1;
        }

        public virtual void Clear()
        {
            collection()->items().Clear();
        }

        public virtual int IndexOf(object value)
        {
            // The `as` cast turns a value of another type into null, so such a value is looked up
            // as null instead of throwing.
            return collection()->items().IndexOf(value as property_container);
        }

        public virtual void Insert(int index, object value)
        {
            collection()->items().Insert(index, (property_container)value);
        }

        public virtual void RemoveAt(int index)
        {
            collection()->items().RemoveAt(index);
        }

        public virtual void Remove(object value)
        {
            RemoveAt(IndexOf(value));
        }

        public virtual bool IsFixedSize
        {
            get { return false; }
        }

        public virtual bool IsReadOnly
        {
            get { return false; }
        }

        public virtual object this[int index]
        {
            get { return collection()->items()[index]; }
            // Replaces the item by removing it and inserting the new one at the same position, so
            // Count does not change and index must already exist.
            set
            {
                RemoveAt(index);
                Insert(index, value); // most elegant way to do it
            }
        }
    }
}
