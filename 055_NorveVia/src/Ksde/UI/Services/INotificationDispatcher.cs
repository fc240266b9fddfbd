/*
 * Disposable dispatcher for a native notification and its IPM content; isCritical is false when
 * the caller omits it.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Ksde.UI.Services
{
	public interface INotificationDispatcher : IDisposable
	{
		void ProcessNotification(EkaStruct notification, IUnknownInterface ipmContent, bool isCritical=false);
	}
}
