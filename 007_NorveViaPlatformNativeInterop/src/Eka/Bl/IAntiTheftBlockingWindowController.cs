/*
 * Contract, interface id 1596800257, with parameterless ShowWindow and HideWindow calls that each
 * return a result code. Unlike its neighbours, it does not extend IDisposable.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 1596800257)]
    public interface IAntiTheftBlockingWindowController
        : IUnknownInterface
    {
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode ShowWindow();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode HideWindow();
    }
}
