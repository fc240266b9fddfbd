/*
 * Chooses how to build Windows toast data for a KES balloon notification whose Data is a report
 * record. Events that can request access go through CreateKesToastWithRequestAccess with the
 * settings manager, report cache and message factory; all others use CreateKesGenericToast.
 * Context menu buttons come from the shared default builder, labelled with the product name.
 */
using NorveVia.Kes.UI.Balloons.ViewModel;
using NorveVia.Kes.UI.Services;
using NorveVia.Kis.UI.Claim;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Visuals.Interfaces;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Notifications;
using NorveVia.Platform.UI.Toasts;
using NorveVia.Platform.UI.Toasts.Builders;
using NorveVia.UI.Core.Balloons;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.Toasts;
using NorveVia.UI.Platform.Balloons.ViewModel;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Toasts;
using NorveVia.UI.Platform.Toasts;
using System;
using System.Collections.Generic;

namespace NorveVia.Kes.UI.Balloons.Toasts
{
	/// <summary>
	/// Constructs <see cref="Win10ToastData"/> for the <see cref="BalloonNotification"/>.
	/// </summary>
	public sealed class KesWinToastDataBuilder : WinToastDataBuilderBase
	{
		private readonly IKesSettingsManager _settingsManager;
		private readonly IReportsBasedToastsDataLruCache _reportsDataLruCache;
		private readonly IMessageFactory _messageFactory;
		/// <summary>
		/// Lazy, so the provider factory runs only when context menu buttons are first built, and
		/// its result is reused afterwards.
		/// </summary>
		private readonly Lazy<IProductNameProvider> _productNameProvider;

		public KesWinToastDataBuilder(
			IKesSettingsManager settingsManager,
			IReportsBasedToastsDataLruCache reportsDataLruCache,
			IMessageFactory messageFactory,
			Func<IProductNameProvider> productNameProvider)
		{
			Guard.ArgumentIsNotNull(settingsManager);
			Guard.ArgumentIsNotNull(productNameProvider);
			_productNameProvider = new Lazy<IProductNameProvider>(productNameProvider);
			_settingsManager = settingsManager;
			_reportsDataLruCache = reportsDataLruCache;
			_messageFactory = messageFactory;
		}

		protected override Option<XmlPayloadToastDataBase> TryCreateToastData(BalloonNotification notification, Guid toastSessionId)
		{
			// Data must be a ReportRecord; otherwise this cast throws InvalidCastException.
			var eventId = (KesNotifications)((ReportRecord)notification.Data).EventId;

			// These four events match the cases of CreateKesToastButtonsWithRequestAccess, so a
			// request-access toast is never built with an empty button list.
			if (IsRequestAccessRequired(eventId)) 
			{
				return Option.FromReference<XmlPayloadToastDataBase>(Builders.KesReportToastBuilder.CreateKesToastWithRequestAccess(
							(ReportRecord)notification.Data, _settingsManager, _reportsDataLruCache, _messageFactory));
			}
			else
			{
				return Option.FromReference<XmlPayloadToastDataBase>(Builders.KesReportToastBuilder.CreateKesGenericToast(
					(ReportRecord)notification.Data, _messageFactory));
			}
		}

		protected override IEnumerable<Win10ToastButton> GetContextMenuButtons(BalloonNotification notification, Guid toastSessionId)
			=> ToastBuilderBase.CreateDefaultContentMenuButtons(notification, _productNameProvider.Value.GetProductName(), true);

		/// <summary>
		/// True for WEB_CONTROL_BLOCK, EAC_ACCESS_DENIED, ACCESS_DENIED and APP_CONTROL_BLOCK only.
		/// </summary>
		private bool IsRequestAccessRequired(KesNotifications eventId) =>
			eventId == KesNotifications.WEB_CONTROL_BLOCK || eventId == KesNotifications.EAC_ACCESS_DENIED ||
			eventId == KesNotifications.ACCESS_DENIED || eventId == KesNotifications.APP_CONTROL_BLOCK;
	}
}
