/*
 * Declares increment, which receives its float step by reference.
 */
namespace editor.controls
{
    public interface property_incrementable
    {
        void increment(ref float increment);
    }
}
