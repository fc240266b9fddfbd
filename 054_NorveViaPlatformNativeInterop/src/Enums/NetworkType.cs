/*
 * Lists network types with implicit numbers: Public 0, Private 1, Unknown 2. Public is the
 * default.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System;

namespace NorveVia.Platform.NativeInterop.Enums
{
    public enum NetworkType : UInt32
    {
        Public,
        Private,
        Unknown,
    }
}
