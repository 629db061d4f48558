/*
 * Three floats, x, y and z, stored in that order.
 */
namespace editor
{
    public struct vec3f
    {
        public float x;
        public float y;
        public float z;
    }
}
