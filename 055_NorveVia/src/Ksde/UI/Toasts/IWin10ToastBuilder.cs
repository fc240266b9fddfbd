/*
 * Turns a balloon notification into toast data, returning an Option so a notification may yield
 * none.
 */
using NorveVia.UI.Core.Toasts;
using NorveVia.Ksde.UI.Balloons;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Ksde.UI.Toasts
{
    public interface IWin10ToastBuilder
    {
        Option<Win10ToastData> CreateToastData(BalloonNotification notification);
    }
}
