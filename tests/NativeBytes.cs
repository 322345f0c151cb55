using System;
using System.Runtime.InteropServices;

namespace tests
{
    static class NativeBytes
    {
        /// <summary>
        /// Copies the bytes into new native memory; the caller frees it with Marshal.FreeHGlobal.
        /// </summary>
        public static IntPtr Alloc(params byte[] bytes)
        {
            IntPtr p = Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, p, bytes.Length);
            return p;
        }
    }
}
