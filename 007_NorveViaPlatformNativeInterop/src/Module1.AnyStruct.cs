// Stand-in for the native product: the entry points over the product's native "any struct" field
// (eka.ck), which holds an eka struct of any type, and over its native text buffer (eka.types.fb).
using System;
using System.Runtime.CompilerServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;

internal partial class Module1
{
    /// <summary>Whether the any-struct field holds a struct.</summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool aaui(eka.ck* p0);

    /// <summary>
    /// Whether two any-struct fields hold equal structs. Module1.14.cs, still left out, holds the
    /// managed form of this comparison; this declaration goes when that file is built.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool rtk(eka.ck* p0, eka.ck* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe char* aavj(eka.types.fb* p0);

    /// <summary>
    /// A managed copy of the struct that the any-struct field holds: the copy is made by the
    /// product's native serializer, which these machines do not have.
    /// </summary>
    internal static unsafe EkaStruct rtj(eka.ck* p0)
    {
        throw new NotSupportedException("Copying the struct of a native any-struct field needs the native product.");
    }

    /// <summary>
    /// Puts a copy of the struct into the any-struct field: the copy is made by the product's
    /// native serializer, which these machines do not have.
    /// </summary>
    internal static unsafe void SetAnyStruct(eka.ck* p0, EkaStruct value)
    {
        throw new NotSupportedException("Storing a struct in a native any-struct field needs the native product.");
    }
}
