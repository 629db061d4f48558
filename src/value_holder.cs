/*
 * Two structs each wrap a raw float or int pointer, and get returns that pointer unchanged. They
 * own nothing, so the value they point to must outlive them.
 */
namespace editor
{
    public unsafe struct float_value_holder
    {
        public float_value_holder(float* value)
        {
            m_value = value;
        }

        public float* get()
        {
            return m_value;
        }

        private float* m_value;
    }

    public unsafe struct int_value_holder
    {
        public int_value_holder(int* value)
        {
            m_value = value;
        }

        public int* get()
        {
            return m_value;
        }

        private int* m_value;
    }
}
