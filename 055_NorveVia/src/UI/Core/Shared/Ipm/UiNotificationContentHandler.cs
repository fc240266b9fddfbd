/*
 * Base for handlers that accept only payloads of type TData. Each handler remembers the tag of the
 * last notification it processed, so a later revocation of that tag reaches RevokeNotification.
 * Subclasses implement ProcessNotification and may override RevokeNotification.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Shared.Ipm;

public abstract class UiNotificationContentHandler<TData> : IUiNotificationContentHandler where TData : EkaStruct
{
	protected static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.UiNotifications);

	private string? _currentNotificationTag;

	public bool TryProcess(string tag, EkaStruct data, IUnknownInterface ipmContent)
	{
		// A payload of another type, or false from ProcessNotification, leaves the remembered tag
		// unchanged.
		if (data is not TData notification || !ProcessNotification(tag, notification, ipmContent))
		{
			return false;
		}

		_currentNotificationTag = tag;
		return true;
	}

	public bool TryRevoke(string tag)
	{
		// Revoked notification have to be processed if it has been processed before
		if(tag is not null && tag.Equals(_currentNotificationTag))
		{
			Trace.TraceInformation($"{GetType().Name} process revoke of ui notification with tag {tag}");
			// The tag is cleared first, so a second revoke of the same tag returns false.
			_currentNotificationTag = null;
			RevokeNotification(tag);
			return true;
		}
		return false;
	}

	protected virtual void RevokeNotification(string tag)
	{
		Trace.TraceWarning($"{GetType().Name} has no implementation for revoke ui notification with tag {tag}");
	}

	protected abstract bool ProcessNotification(string tag, TData notification, IUnknownInterface? ipmContent);
}
