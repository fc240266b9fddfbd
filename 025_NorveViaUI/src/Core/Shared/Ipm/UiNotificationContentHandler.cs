/*
 * Base for handlers that accept a notification only when its payload is a TData and the subclass's
 * ProcessNotification returns true; it then remembers that notification's tag. TryRevoke succeeds
 * only for the remembered tag and clears it before calling RevokeNotification, so revoking the
 * same tag a second time returns false.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Shared.Ipm;

public abstract class UiNotificationContentHandler<TData> : IUiNotificationContentHandler
where TData : EkaStruct
{
    protected static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.UiNotifications);
    private string? _currentNotificationTag;

    protected abstract bool ProcessNotification(string tag, TData notification, IUnknownInterface ipmContent);

    public bool TryProcess(string tag, EkaStruct data, IUnknownInterface ipmContent)
    {
        if (data is not TData notification || !ProcessNotification(tag, notification, ipmContent))
        {
            return false;
        }

        // A rejected or failed notification leaves the previous tag in place, so only the last
        // accepted one can be revoked.
        _currentNotificationTag = tag;
        return true;
    }

    public bool TryRevoke(string tag)
    {
        if (tag != null && tag.Equals(_currentNotificationTag))
        {
            Trace.TraceInformation($"{GetType().Name} process revoke of ui notification with tag {tag}");
            _currentNotificationTag = null;
            RevokeNotification(tag);
            return true;
        }

        return false;
    }

    /// <summary>
    /// By default this only logs a warning; subclasses override it to remove what they showed.
    /// </summary>
    protected virtual void RevokeNotification(string tag)
    {
        Trace.TraceWarning($"{GetType().Name} has no implementation for revoke ui notification with tag {tag}");
    }
}
