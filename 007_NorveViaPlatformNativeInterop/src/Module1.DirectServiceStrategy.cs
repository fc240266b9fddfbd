/*
 * Provides pointer-level helpers: one builds a managed wrapper for native memory by numeric id,
 * and one passes a strategy handle to a native routine by recasting its pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts;

internal partial class Module1
{
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static unsafe extern void NativeDirectServiceStrategy(global::eka.DirectServiceStrategy* p0);
    /// <summary>
    /// A false result from the factory throws NotSupportedException naming the id in hex, such as
    /// 0x1F for 31.
    /// </summary>
    internal static unsafe EkaStruct GetEkaStruct(IStructHolder holder, void* ptr, uint id)
    {
        EkaStruct result = null;
        if (NorveVia.Platform.NativeInterop.ContructFactory.CreateStructObject(holder, ptr, id, ref result))
        {
            return result;
        }
        throw new NotSupportedException(string.Format("struct with id 0x{0:X}", id));
    }
    internal static unsafe void ProcessStrategyHandle(StrategyHandle* handle)
    {
        // Only the pointer type changes, so the native routine reads the handle's memory as a
        // DirectServiceStrategy.
        NativeDirectServiceStrategy((global::eka.DirectServiceStrategy*)handle);
    }
}
