/*
 * Allocates room for one T on the process heap and copies a value into it; delete frees a pointer
 * that @new returned, once.
 */
using System;
using System.Runtime.InteropServices;

namespace editor
{
    public static unsafe class native_memory
    {
        public static T* @new<T>(T value) where T : unmanaged
        {
            T* pointer = (T*)Marshal.AllocHGlobal(sizeof(T));
            *pointer = value;
            return pointer;
        }

        public static void delete<T>(T* pointer) where T : unmanaged
        {
            Marshal.FreeHGlobal((IntPtr)pointer);
        }
    }
}
