/*
 * An empty marker interface that declares no members.
 */
namespace editor
{
    public interface property_container_holder
    {
    }
}
