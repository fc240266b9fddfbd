/*
 * Declares an executor that takes the same EkaStruct UI action as IActionExecutorCallback but
 * returns a ResultCode instead of a bool.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.UiExecutor;

[Interface(Id = 366805991u)]
public interface IUIActionExecutor : IUnknownInterface
{
    ResultCode Execute(EkaStruct uiAction);
}
