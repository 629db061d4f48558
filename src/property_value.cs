/*
 * Abstract base that reads and writes one value as an object.
 */
namespace editor
{
    public abstract class property_value
    {
        public abstract object get_value();
        public abstract void set_value(object @object);
    }
}
