/*
 * Declares the step that turns a balloon notification and a toast session Guid into XML toast
 * data. The result is optional: an empty Option means no toast data was produced for that
 * notification, so callers must handle that case instead of assuming a payload.
 */
using System;
using System.Resources;
using System.Security.Cryptography.X509Certificates;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Operations;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Core.Toasts.ToastConstructor.Template;
using NorveVia.UI.Framework.Component;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Assistances.HostApplicationActivation;
using NorveVia.UI.Platform.Assistances.TimeoutAssistance;
using NorveVia.UI.Platform.Balloons.Extensions;
using NorveVia.UI.Platform.Extensions;
using NorveVia.UI.Platform.WinToast;

namespace NorveVia.UI.Platform.Balloons.Toasts
{
	public interface IWinToastDataBuilder
	{
		Option<XmlPayloadToastDataBase> CreateToastData(BalloonNotification notification, Guid toastSessionId);
	}
}
