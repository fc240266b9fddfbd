using System.Runtime.CompilerServices;
using System.Security;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

/// <summary>
/// The vector fields of the generated Prague structs: a list view over the native vector that lies
/// at offset in the struct, worked through the native vector API of its item type (wct, wcu, wcv).
/// </summary>
internal partial class Module1
{
    // The native vector API tables of the Prague vectors of bytes and of 32-bit numbers.
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe NorveVia.Platform.NativeInterop.tag_cVectorApi* ByteVectorApi();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe NorveVia.Platform.NativeInterop.tag_cVectorApi* UInt32VectorApi();

    internal static unsafe IExtendedList<byte> vmg(IStructHolder holder, ulong offset, ulong size, ulong field)
        => new BytePragueVector(new StructHolderFieldReference(holder, (byte*)holder.GetValue() + offset), ByteVectorApi());

    internal static unsafe IExtendedList<uint> vmh(IStructHolder holder, ulong offset, ulong size, ulong field)
        => new UInt32PragueVector(new StructHolderFieldReference(holder, (byte*)holder.GetValue() + offset), UInt32VectorApi());
}
