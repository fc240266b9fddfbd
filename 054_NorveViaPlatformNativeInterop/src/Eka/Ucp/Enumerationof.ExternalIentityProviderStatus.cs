/*
 * Defines whether an external identity provider is usable, with Available as 0.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    public enum ExternalIdentityProviderStatus: System.UInt32
    {
        Available = 0,
        PolicyResricted = 1,
    }
}
