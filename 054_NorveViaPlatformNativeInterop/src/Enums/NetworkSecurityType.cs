/*
 * Lists network security types without explicit numbers, so Secure is 0, Insecure is 1 and Unknown
 * is 2. Reordering the names renumbers them.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System;

namespace NorveVia.Platform.NativeInterop.Enums
{
    public enum NetworkSecurityType : UInt32
    {
        Secure,
        Insecure,
        Unknown,
    }
}
