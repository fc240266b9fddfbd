/*
 * Declares a handler that processes or revokes notification content keyed by a string tag,
 * reporting through its bool result.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.UI.Core.Shared.Ipm;

public interface IUiNotificationContentHandler
{
    bool TryProcess(string tag, EkaStruct data, IUnknownInterface ipmContent);

    bool TryRevoke(string tag);
}
