/*
 * Parameterless Cdecl callback; keep the delegate referenced for as long as native code may call
 * it.
 */
using System.Runtime.InteropServices;

namespace nfapinet
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void cbd_threadEnd();
}
