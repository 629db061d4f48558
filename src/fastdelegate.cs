/*
 * Four structs each pair an object pointer with a static function pointer, so a float or int
 * getter or setter can be called later through invoke, with the object pointer as its first
 * argument. They own nothing, so both pointers must stay valid for as long as the struct is used.
 * The function's real signature must match the cast in invoke, because the stored void* carries no
 * type.
 */
namespace fastdelegate
{
    // Mono crashes on a field of function pointer type: the function is kept as void*.
    public unsafe struct get_float
    {
        public get_float(void* @object, delegate*<void*, float> function)
        {
            m_object = @object;
            m_function = function;
        }

        public float invoke()
        {
            // Casts back to the exact signature the constructor took before calling; the other
            // three invoke methods do the same.
            return ((delegate*<void*, float>)m_function)(m_object);
        }

        private void* m_object;
        private void* m_function;
    }

    public unsafe struct set_float
    {
        public set_float(void* @object, delegate*<void*, float, void> function)
        {
            m_object = @object;
            m_function = function;
        }

        public void invoke(float value)
        {
            ((delegate*<void*, float, void>)m_function)(m_object, value);
        }

        private void* m_object;
        private void* m_function;
    }

    public unsafe struct get_int
    {
        public get_int(void* @object, delegate*<void*, int> function)
        {
            m_object = @object;
            m_function = function;
        }

        public int invoke()
        {
            return ((delegate*<void*, int>)m_function)(m_object);
        }

        private void* m_object;
        private void* m_function;
    }

    public unsafe struct set_int
    {
        public set_int(void* @object, delegate*<void*, int, void> function)
        {
            m_object = @object;
            m_function = function;
        }

        public void invoke(int value)
        {
            ((delegate*<void*, int, void>)m_function)(m_object, value);
        }

        private void* m_object;
        private void* m_function;
    }
}
