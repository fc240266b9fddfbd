/*
 * Decides from a CheckInfo whether a trial needs reactivation, reporting the answer as a
 * ResultCode rather than a bool.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0xe95e2ff3)]
    public interface ITrialReactivateInfoProvider : IUnknownInterface, IDisposable
    {
        ResultCode IsNeedReactivateTrial(CheckInfo info);
    }
}
