/*
 * Extends the shared IRequestTierHandler contract with GetTier, which returns a RequestTier, and
 * with IDisposable so callers can release it.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0xff78f0ea)]
    public interface IRequestTierSuccessHandler : IUnknownInterface, IRequestTierHandler, IDisposable
    {
        RequestTier GetTier();
    }
}
