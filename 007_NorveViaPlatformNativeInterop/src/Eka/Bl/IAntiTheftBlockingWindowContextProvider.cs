/*
 * Contract, interface id 3080877462, whose GetContext returns a result code and hands a message
 * back through its ref parameter.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 3080877462)]
    public interface IAntiTheftBlockingWindowContextProvider
        : IUnknownInterface, IDisposable
    {
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode GetContext(ref string message);
    }
}
