/*
 * Routes queued UI notifications to the handlers a subclass registers through AddHandler. It also
 * routes revocations from the revoked-notification controller to the same handlers. Process takes
 * the EkaStruct payload out of the notification data and offers it to every handler unless its tag
 * is already revoked. OnUiNotificationRevoked offers a revoked tag to every handler. Both paths
 * log a warning when no handler reports success.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Shared.Ipm;

public abstract class UiNotificationContentControllerBase : IContentController
{
	private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.UiNotifications);

	private readonly IRevokedUiNotificationController        _revokedUiNotificationController;
	private readonly List<IUiNotificationContentHandler>     _handlers = [];

	protected UiNotificationContentControllerBase(
		IRevokedUiNotificationController  revokedUiNotificationController)
	{
		Guard.ArgumentIsNotNull(revokedUiNotificationController);

		_revokedUiNotificationController   = revokedUiNotificationController;
		_revokedUiNotificationController.RevokeUiNotification += OnUiNotificationRevoked;
	}

	private void OnUiNotificationRevoked(string tag)
	{
		var isProcessed = false;
		foreach(var handler in _handlers)
		{
			// The |= operator does not short-circuit, so every handler is asked even after one has
			// returned true.
			isProcessed |= handler.TryRevoke(tag);
		}

		if(!isProcessed)
		{
			Trace.TraceWarning($"Revoked ui notification with tag {tag} has no matching handler");
		}
	}

	public void Process(UINotificationData data, IUnknownInterface? ipmContent)
	{
		Guard.ArgumentIsNotNull(data);

		var success = data.TryGetDataCopy(out EkaStruct hardNotificationData);
		Guard.Assert(success, $"{nameof(UINotificationData)} should contain {nameof(EkaStruct)}");
		Trace.TraceInformation($"Start processing UI notification {hardNotificationData.GetType().Name}");

		var isProcessed = false;

		foreach(var handler in _handlers)
		{
			// The revocation check runs once per handler. A revoked tag therefore reaches no
			// handler and is traced once for each handler. With no handlers, a notification is
			// neither checked nor processed and only the warning is logged.
			if(_revokedUiNotificationController.IsNotificationRevoked(data.Tag))
			{
				isProcessed = true;
				Trace.TraceInformation($"UI notification {hardNotificationData.GetType().Name} tag {data.Tag} was already revoked");
				continue;
			}
			// Handlers A returning false and B returning true still leave isProcessed true, and
			// both have seen the payload.
			isProcessed |= handler.TryProcess(data.Tag, hardNotificationData, ipmContent);
		}

		if (!isProcessed)
		{
			Trace.TraceWarning($"UI notification {data.GetType().Name} hasn't handler");
		}
	}

	protected void AddHandler(IUiNotificationContentHandler handler)
	{
		_handlers.Add(handler);
	}
}
