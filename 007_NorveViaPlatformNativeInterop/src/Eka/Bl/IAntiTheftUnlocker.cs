/*
 * Contract, interface id 2046295783, whose Unlock takes an unlock code string and returns a result
 * code.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 2046295783)]
    public interface IAntiTheftUnlocker
        : IUnknownInterface, IDisposable
    {
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode Unlock(string unlockCode);
    }
}
