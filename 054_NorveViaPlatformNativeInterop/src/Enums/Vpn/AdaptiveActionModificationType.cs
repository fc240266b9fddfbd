/*
 * Flags for adaptive action modifications. EditCountry is 1 here, not 4 as in
 * SettingsModificationType, and both flags together make 3.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System;

namespace NorveVia.Platform.NativeInterop.Enums.Vpn
{
    [Flags]
    public enum AdaptiveActionModificationType : UInt32
    {
        None = 0,
        EditCountry = 1 << 0,
        EditConnectionMode = 1 << 1
    }
}
