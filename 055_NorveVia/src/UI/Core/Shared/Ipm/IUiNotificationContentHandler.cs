/*
 * Processes or revokes a notification by tag, each returning a bool result.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.UI.Core.Shared.Ipm
{
    public interface IUiNotificationContentHandler
    {
        bool TryProcess(string tag, EkaStruct data, IUnknownInterface ipmContent);

        bool TryRevoke(string tag);
    }
}
