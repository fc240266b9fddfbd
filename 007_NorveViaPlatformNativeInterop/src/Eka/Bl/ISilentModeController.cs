/*
 * EnterSilentMode hands back an ISilentModeGuard; the caller keeps that guard and can later call
 * its Disable.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0xbb2ebb74)]
    public interface ISilentModeController : IUnknownInterface, IDisposable
    {
        ISilentModeGuard EnterSilentMode();
    }
}
