/*
 * Parameterless Cdecl callback signature, the same shape as cbd_threadEnd.
 */
using System.Runtime.InteropServices;

namespace nfapinet
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void cbd_threadStart();
}
