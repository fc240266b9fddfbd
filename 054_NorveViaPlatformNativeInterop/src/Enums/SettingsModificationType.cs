/*
 * Flags for settings modifications, one bit each. Values combine with OR, so Add with EditCountry
 * is 1 | 4 = 5, and None (0) means nothing changed.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System;

namespace NorveVia.Platform.NativeInterop.Enums
{
    [Flags]
    public enum SettingsModificationType : UInt32
    {
        None = 0,
        Add = 1 << 0,
        Delete = 1 << 1,
        EditCountry = 1 << 2,
        EditConnectionMode = 1 << 3,
    }
}
