/*
 * Lets a handler claim a confirmation with CanProcess and handle it with Process, each returning a
 * bool.
 */
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.Services.Confirmations
{
    public interface IConfirmationHandler
    {
        bool CanProcess(ConfirmationObject confirmation);
        bool Process(ConfirmationObject confirmation);
    }
}
