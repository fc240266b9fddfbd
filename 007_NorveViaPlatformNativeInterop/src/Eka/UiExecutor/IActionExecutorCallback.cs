/*
 * Declares a callback that executes a UI action given as an EkaStruct and reports success as a
 * bool; it is not disposable.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.UiExecutor;

[Interface(Id = 2339856930u)]
public interface IActionExecutorCallback : IUnknownInterface
{
    bool Execute(EkaStruct uiAction);
}
