/*
 * Builds Windows toast data from KES report records. CreateKesGenericToast traces the report,
 * joins its additional fields into a localized description, localizes the event and task ids,
 * attaches a report-opening action, event-specific buttons and a severity logo.
 * CreateKesToastWithRequestAccess reuses that result but replaces its buttons with request-access
 * buttons. Each request-access button stores its report in an LRU cache under a new Guid and
 * carries that Guid, with a prepared message, in its protocol action.
 */
using NorveVia.Kes.UI.Balloons.ViewModel;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Toasts;
using NorveVia.Kis.UI.Claim;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Notifications;
using NorveVia.Platform.UI.Toasts;
using NorveVia.Platform.UI.Toasts.Builders;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;
using NorveVia.UI.Platform.Balloons.ViewModel;
using NorveVia.UI.Platform.Services.Toasts;
using NorveVia.UI.Platform.Toasts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Kes.UI.Balloons.Toasts.Builders
{
	/// <summary>
	/// Build KES toasts.
	/// </summary>
	public sealed class KesReportToastBuilder : ToastBuilderBase
	{
		private const string CriticalImageFileName = "toast_critical.png";

		private const string WarningImageFileName = "toast_warning.png";

		/// <summary>
		/// KES toasts generic creation method.
		/// </summary>
		public static Win10ToastData CreateKesGenericToast(ReportRecord data, IMessageFactory messageFactory)
		{
			// Undefined EventId values appear as plain numbers in the trace, because Enum.ToString
			// falls back to the numeric value.
			ToastTracer.TraceInformation($"Process toast {data.GetType().Name}, EventId: {((KesNotifications)data.EventId).ToString()}, TaskId: {data.TaskId}, TaskGroup: {data.TaskGroup}, Severity: {data.Severity}");

			// The helper's fields become a multi-line description; see
			// GetReportGenericToastDescription.
			var description = GetReportGenericToastDescription(KesNotificationsHelper.GetKesAdditionalFields(data, messageFactory));

			// The enum member name of each id is the localization key, looked up in the
			// Reports_task_id and reports_event_id tables.
			var kesTaskId = GetLocalizedString(((TaskId)data.TaskId).ToString(), "Reports_task_id");
			var kesEventId = GetLocalizedString(((KesNotifications)data.EventId).ToString(), "reports_event_id");
			var eventSeverity = data.Severity;
			// The same report-opening URI is passed to the toast as its activation action.
			var activatableByProtocolAction = KesToastActions.OpenReportsConvertToProtocolUri(data);
			var toastData = new Win10ToastData(kesEventId, kesTaskId, description, activatableByProtocolAction);
			// May be empty; CreateKesToastButtons adds nothing for events it does not list.
			toastData.Buttons = CreateKesToastButtons(data);
			// An unknown severity throws here, so no toast data is returned.
			toastData.Logo = GetImageLogo(eventSeverity);
			return toastData;
		}

		public static Win10ToastData CreateKesToastWithRequestAccess(
			ReportRecord data, IKesSettingsManager settingsManager, IReportsBasedToastsDataLruCache toastsDataCache, IMessageFactory messageFactory)
		{
			// The generic buttons built inside this call are discarded and replaced, so the toast
			// shows only the request-access set.
			var toastData = CreateKesGenericToast(data, messageFactory);
			toastData.Buttons = CreateKesToastButtonsWithRequestAccess(data, settingsManager, toastsDataCache, messageFactory);
			return toastData;
		}

		private static LocExtension GetReportGenericToastDescription(IEnumerable<AdditionalField> fields)
		{
			// Fields with an empty value or hidden from toasts are dropped. Example: (File,
			// a.exe), (no name, Blocked), (Path, empty) gives two lines: ToastLine with Head=File
			// and Value=a.exe, then Blocked.
			var descriptionString = string.Join("\n", fields.Where(f => !String.IsNullOrEmpty(f.Value) && !f.IsHiddenInToast).Select(field =>
			{
				// если поле не задано, то выводим только значение без подписи
				if (field.IsNameEmpty)
                    return field.Value ?? "";

                // Resolved to a constant string now, because it is embedded as text in the outer
                // description string.
                return ToastBuilderBase.GetLocalizedString("ToastLine", "toasts",
					new Dictionary<string, string>
					{
						{"Head", field.Name},
						{"Value", field.Value}
					}).ProvideConstantStringValue();
			}));

			// If every field was filtered out, the Description parameter is an empty string.
			return ToastBuilderBase.GetLocalizedString("ReportToastGenericDescription", "toasts", new Dictionary<string, string> { { "Description", descriptionString } });
		}

		/// <summary>
		/// Only ACCESS_DENIED, EAC_ACCESS_DENIED, WEB_CONTROL_BLOCK and APP_CONTROL_BLOCK add
		/// buttons; any other event returns an empty list.
		/// </summary>
		private static List<Win10ToastButton> CreateKesToastButtonsWithRequestAccess(
			ReportRecord data, IKesSettingsManager settingsManager, IReportsBasedToastsDataLruCache toastsDataCache, IMessageFactory messageFactory)
		{
			var eventId = (KesNotifications)data.EventId;
			var buttons = new List<Win10ToastButton>();

			switch (eventId)
			{
				case KesNotifications.ACCESS_DENIED:
				{
					if (data is DeviceAccessReport deviceData)
					{
						// Device reports get the temporary-access button only when device control
						// settings allow request access; the request-access button is added
						// regardless.
						if (settingsManager.DeviceControlSettings.GetSettings().AllowRequestAccess.Value)
						{
							buttons.Add(new Win10ToastButton(
								GetLocalizedString("ToastButton_AskForTemporaryAccess", "Kes_toasts"),
								ToastActionsBase.ConvertToProtocolUri(ToastAction.kl_balloons_openTemporaryAccessSetDlg)));
						}
						buttons.Add(CreateRequestAccessToastButton(messageFactory.CreateMessage, deviceData, toastsDataCache));
					}
					else
					{
						// Bus reports always get both the temporary-access and request-access
						// buttons.
						if (data is BusAccessReport busData)
						{
							buttons.Add(new Win10ToastButton(
								GetLocalizedString("ToastButton_AskForTemporaryAccess", "Kes_toasts"),
								ToastActionsBase.ConvertToProtocolUri(ToastAction.kl_balloons_openTemporaryAccessSetDlg)));
							buttons.Add(CreateRequestAccessToastButton(messageFactory.CreateMessage, busData, toastsDataCache));
						}
						else
						{
							// Any other ACCESS_DENIED report is cast to WirelessAccessReport; a
							// different type throws InvalidCastException.
							buttons.Add(CreateRequestAccessToastButton(messageFactory.CreateMessage, (WirelessAccessReport)data, toastsDataCache));
						}
					}
				}
				break;
				case KesNotifications.EAC_ACCESS_DENIED:
				{
					// The casts in these branches fix TReport, which selects the CreateMessage
					// overload bound to the delegate.
					buttons.Add(CreateRequestAccessToastButton(messageFactory.CreateMessage, (EACReport)data, toastsDataCache));
				}
				break;
				case KesNotifications.WEB_CONTROL_BLOCK:
					{
						// Web and application control blocks get a Details button that opens the
						// report, then a request-access button.
						buttons.Add(new Win10ToastButton(GetLocalizedString("ToastButton_Details"), KesToastActions.OpenReportsConvertToProtocolUri(data)));
						buttons.Add(CreateRequestAccessToastButton(messageFactory.CreateMessage, (WebControlReport)data, toastsDataCache));
					}
					break;
				case KesNotifications.APP_CONTROL_BLOCK:
					{
						buttons.Add(new Win10ToastButton(GetLocalizedString("ToastButton_Details"), KesToastActions.OpenReportsConvertToProtocolUri(data)));
						buttons.Add(CreateRequestAccessToastButton(messageFactory.CreateMessage, (AACReport)data, toastsDataCache));
					}
					break;
			}
			return buttons;
		}

		/// <summary>
		/// Generic so the method-group conversion of CreateMessage picks the overload for the
		/// report's static type.
		/// </summary>
		private static Win10ToastButton CreateRequestAccessToastButton<TReport>(
			Func<TReport, Message> messageFactory, TReport data, IReportsBasedToastsDataLruCache cache) where TReport : ReportRecord
		{
			// A fresh Guid per button keys the cached report, and the same Guid travels in the
			// action parameters so the report can be found by it.
			var messageGuid = Guid.NewGuid();
			cache.Put(messageGuid, data);

			var message = messageFactory(data);
			var buttonString = GetLocalizedString("ToastButton_AskForAccess", "Kes_toasts");
			var messageParameters = CreateMessageParameters(message, messageGuid);
			// The message fields and Guid become parameters of the askForAccess protocol URI.
			var sendMessageAction = ToastActionsBase.ConvertToProtocolUri(ToastAction.kl_balloons_askForAccess, messageParameters);

			return new Win10ToastButton(buttonString, sendMessageAction);
		}

		/// <summary>
		/// Builds four parameters; messageSender carries the message Subject, messageBody the Body,
		/// messageReceiver the Receiver.
		/// </summary>
		private static Dictionary<string, string> CreateMessageParameters(Message message, Guid guid) => new Dictionary<string, string>
		{
			{"messageSender", message.Subject },
			{"messageBody", message.Body },
			{"messageReceiver", message.Receiver },
			{"messageGuid", guid.ToString() }
		};

		/// <summary>
		/// Update errors and an expired license get Details plus Update bases; a few events get one
		/// enabling or restart button; every other event gets none.
		/// </summary>
		private static List<Win10ToastButton> CreateKesToastButtons(ReportRecord data)
		{
			var eventId = (KesNotifications)data.EventId;
			var buttons = new List<Win10ToastButton>();
			switch (eventId)
			{
				case KesNotifications.UPDATE_ERROR:
				case KesNotifications.UPDATE_ERROR_GSPRX:
				case KesNotifications.LICENSE_EXPIRED:
					{
						buttons.Add(new Win10ToastButton(GetLocalizedString("ToastButton_Details"), KesToastActions.OpenReportsConvertToProtocolUri(data)));
						buttons.Add(new Win10ToastButton(GetLocalizedString("ToastButton_UpdateBases"), ToastActionsBase.ConvertToProtocolUri(ToastAction.kl_balloons_AV_StartBasesUpdateTask)));
					}
					break;

				case KesNotifications.SCANNER_ROOTKIT_SUSPENSION:
					{
						buttons.Add(new Win10ToastButton(GetLocalizedString("ToastButton_EnableAutoRun", "Kes_toasts"), ToastActionsBase.ConvertToProtocolUri(ToastAction.kl_balloons_enableAutorun)));
					}
					break;

				case KesNotifications.DISABLE_UPDATE_TASK:
					{
						buttons.Add(new Win10ToastButton(GetLocalizedString("ToastButton_EnableAutoUpdate", "Kes_toasts"), ToastActionsBase.ConvertToProtocolUri(ToastAction.kl_balloons_enableAutoUpdate)));
					}
					break;

				case KesNotifications.SELF_DEFENCE_DISABLED:
					{
						buttons.Add(new Win10ToastButton(GetLocalizedString("ToastButton_EnableSelfDefence", "Kes_toasts"), ToastActionsBase.ConvertToProtocolUri(ToastAction.kl_balloons_enableSelfDefence)));
					}
					break;

				case KesNotifications.LINK_PROTECTION_BLOCK:
					{
						buttons.Add(new Win10ToastButton(GetLocalizedString("LinkProtectionTurnOn", "Balloons"), ToastActionsBase.ConvertToProtocolUri(ToastAction.kl_balloons_LP_TurnOn)));
					}
					break;

				case KesNotifications.POST_DISINFECT_REBOOT_REQUIRED:
				case KesNotifications.POST_DISINFECT_REPAIR_REBOOT_REQUIRED:
					{
						buttons.Add(new Win10ToastButton(GetLocalizedString("LinkRestartComputer", "Balloons"), ToastActionsBase.ConvertToProtocolUri(ToastAction.kl_balloons_rebootWindows)));
					}
					break;
			}
			return buttons;
		}

		/// <summary>
		/// Both critical severities share the critical image and both info severities the default
		/// logo; any other value throws UnexpectedValueException.
		/// </summary>
		private static string GetImageLogo(NotificationSeverity severity)
		{
			switch (severity)
			{
				case NotificationSeverity.Critical:
				case NotificationSeverity.CriticalKeepActive:
					return CriticalImageFileName;
				case NotificationSeverity.Warning:
					return WarningImageFileName;
				case NotificationSeverity.Info:
				case NotificationSeverity.InfoKeepActive:
					return "toast_logo.png";
				default:
					throw new UnexpectedValueException(severity);
			}
		}
	}
}
