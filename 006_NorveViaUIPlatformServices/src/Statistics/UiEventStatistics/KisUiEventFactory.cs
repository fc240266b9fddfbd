/*
 * Builds UI statistics events for toasts, clicks, settings changes, protection switches, sell
 * screens, chat and other UI actions. Each method chooses a fixed EventGroup and EventAction,
 * fills a UiStatisticsData subtype with the event's payload, and passes them to the inherited
 * CreateUiEventBuilder, which uses the builder delegate given to the constructor. The returned
 * builder is refined in a fluent chain with a feature, view model, settings or technical-id steps,
 * and the chain is returned where a UiEvent is expected. Only CreateChatClosedEvent uses the two
 * injected services: one derives the last message's technical identifier and the other maps it to
 * a business identifier and scenario. No method here writes a field, so the methods can be called
 * in any order.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.Bl.Promoting;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.NativeInterop.Eka.SystemServices.DriveInformation.ProductFacade;
using NorveVia.Platform.UI.FocusedMode.Extensions;
using NorveVia.UI.Common.FocusedMode;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Toasts;
using NotificationSeverity = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.NotificationSeverity;

#pragma warning disable SA1400 // Internal types and members should be prefixed with underscore
#pragma warning disable 1591
namespace NorveVia.UI.Platform.Services.Statistics.UiEventStatistics
{
	using EventAction = NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventAction;

	public sealed class KisUiEventFactory : UiEventFactory
	{
		/// <summary>
		/// Written into the Action field of toast-shown data, but only when a non-empty tracking id
		/// is supplied.
		/// </summary>
		public const string ToastShownActionTag = "Shown";
		/// <summary>
		/// CreateToastActionEventForToastData stores this in Action when the toast action is
		/// OpenUrl.
		/// </summary>
		public const string ToastActionURlOpenedTag = "URL";
		public const string ToastActionAliasOpenedTag = "Alias";

		/// <summary>
		/// Used only by CreateChatClosedEvent to build the technical identifier of the last chat
		/// message.
		/// </summary>
		private readonly ITechnicalIdFactory _technicalIdFactory;
		private readonly IUiEventStatisticsController _statisticsController;
		/// <summary>
		/// The builder delegate goes to the base class, which uses it for every event created here;
		/// the two services are stored through the guard helpers.
		/// </summary>
		public KisUiEventFactory(IUiEventStatisticsController statisticsController, Func<EventGroup, EventAction, UiStatisticsData, UiEventBuilder> uiEventBuilder, ITechnicalIdFactory technicalIdFactory)
			: base(uiEventBuilder)
		{
			this._technicalIdFactory = Guard.EnsureArgumentIsNotNull(technicalIdFactory);
			this._statisticsController = Guard.EnsureArgumentIsNotNull(statisticsController);
		}

		/// <summary>
		/// Technical identifier comes from the balloon data itself. Severity is stored as its enum
		/// name. For an empty trackingId both TrackingId and Action stay null; for a non-empty one
		/// TrackingId is the Guid's default string form and Action is "Shown".
		/// </summary>
		public UiEvent CreateToastShownEvent(EkaStruct balloonData, NotificationSeverity severity, Guid contentId, Guid trackingId)
		{
			Guard.ArgumentIsNotNull(balloonData);

			const EventGroup uiEventGroup = EventGroup.Toasts;
			const EventAction uiEventAction = EventAction.Toasts_Shown;

			ToastShownData data = new ToastShownData
			{
				Severity = severity.ToString(),
				ContentID = contentId,
				TrackingId = trackingId != Guid.Empty ? $"{trackingId}" : null,
				Action = trackingId != Guid.Empty ? ToastShownActionTag : null
			};

			return this.CreateUiEventBuilder(uiEventGroup, uiEventAction, data)
				.ConfigureTechIdBuilder(builder => builder.AppendTechnicalIdentifier(balloonData));
		}

		/// <summary>
		/// Unlike the tab menu event, the view model is only appended to the technical id, not set
		/// on the builder; the fixed control type Content follows it.
		/// </summary>
		public UiEvent CreateImageGalleryClickEvent(object viewModel, UiStatisticsData itemData, UiStatisticsFeature feature = UiStatisticsFeature.None)
		{
			const EventGroup uiEventGroup = EventGroup.Clicks;
			const EventAction uiEventAction = EventAction.Click;

			return this.CreateUiEventBuilder(uiEventGroup, uiEventAction, itemData)
				.SetFeature(feature)
				.ConfigureTechIdBuilder(builder =>
				{
					builder.AppendViewModel(viewModel);
					builder.AppendEnum(NorveVia.UI.Core.Statistic.UiEventStatistics.StatisticsControlType.Content);
				});
		}

		/// <summary>
		/// contentId defaults to Guid.Empty when omitted. configureTechIdBuilder may be null and is
		/// handed on unchanged; the view model is set on the builder rather than appended to the
		/// technical id.
		/// </summary>
		public UiEvent CreateHtmlContentClickEvent(
			object viewModel,
			string targetUrl,
			Guid contentId = default,
			UiStatisticsFeature feature = UiStatisticsFeature.None,
			Action<TechnicalIdBuilder> configureTechIdBuilder = null)
		{
			const EventGroup uiEventGroup = EventGroup.Clicks;
			const EventAction uiEventAction = EventAction.Click;

			UiStatisticsData data = new HtmlContentActionData
			{
				ContentID = contentId,
				TargetLink = targetUrl
			};

			return this.CreateUiEventBuilder(uiEventGroup, uiEventAction, data)
				.SetViewModel(viewModel)
				.SetFeature(feature)
				.ConfigureTechIdBuilder(configureTechIdBuilder);
		}

		/// <summary>
		/// The view model is both set on the builder and appended to the technical id, followed by
		/// the fixed control type Tab.
		/// </summary>
		public UiEvent CreateTabMenuClickEvent(object viewModel, UiStatisticsData data, UiStatisticsFeature feature = UiStatisticsFeature.None)
		{
			const EventGroup uiEventGroup = EventGroup.Clicks;
			const EventAction uiEventAction = EventAction.Click;

			return this.CreateUiEventBuilder(uiEventGroup, uiEventAction, data)
				.SetViewModel(viewModel)
				.SetFeature(feature)
				.ConfigureTechIdBuilder(builder =>
				{
					builder.AppendViewModel(viewModel);
					builder.AppendEnum(NorveVia.UI.Core.Statistic.UiEventStatistics.StatisticsControlType.Tab);
				});
		}

		/// <summary>
		/// The caller's enum value takes the place of a fixed control type in the technical id,
		/// after the view model; feature has no default here.
		/// </summary>
		public UiEvent CreateChipsItemClickEvent(object viewModel, Enum value, UiStatisticsData itemData, UiStatisticsFeature feature)
		{
			const EventGroup uiEventGroup = EventGroup.Clicks;
			const EventAction uiEventAction = EventAction.Click;
			return this.CreateUiEventBuilder(uiEventGroup, uiEventAction, itemData)
				.SetFeature(feature)
				.ConfigureTechIdBuilder(builder =>
				{
					builder.AppendViewModel(viewModel);
					builder.AppendEnum(value);
				});
		}

		/// <summary>
		/// Carries an empty ClickData payload; the notification id enum is the only part of the
		/// technical id.
		/// </summary>
		public UiEvent CreateNotificationClickEvent(NotificationId notificationId)
		{
			return CreateUiEventBuilder(EventGroup.Clicks, EventAction.Click, new ClickData())
				.ConfigureTechIdBuilder(builder => builder.AppendEnum(notificationId));
		}

		/// <summary>
		/// Records a toast action with no content id, feature or tracking data; the action enum
		/// alone forms the technical id.
		/// </summary>
		public UiEvent CreateToastActionEvent(ToastAction toastAction)
		{
			const EventGroup uiEventGroup = EventGroup.Toasts;
			const EventAction uiEventAction = EventAction.Toasts_Click;

			return this.CreateUiEventBuilder(uiEventGroup, uiEventAction, new ToastActionData())
				.ConfigureTechIdBuilder(builder =>
				{
					builder.AppendEnum(toastAction);
				});
		}

		/// <summary>
		/// Same as CreateToastActionEvent but also records the IPM content id and a feature.
		/// </summary>
		public UiEvent CreateToastActionEventWithIpmContent(ToastAction toastAction, Guid contentId, UiStatisticsFeature feature)
		{
			const EventGroup uiEventGroup = EventGroup.Toasts;
			const EventAction uiEventAction = EventAction.Toasts_Click;

			return this.CreateUiEventBuilder(uiEventGroup, uiEventAction, new ToastActionData() { ContentID = contentId })
				.SetFeature(feature)
				.ConfigureTechIdBuilder(builder =>
				{
					builder.AppendEnum(toastAction);
				});
		}

		/// <summary>
		/// TToastData is never instantiated; only its type name is appended to the technical id,
		/// before the action enum. Action maps OpenIpmAlias to "Alias" and OpenUrl to "URL"; any
		/// other action yields an empty string, not null as in the toast-shown event.
		/// </summary>
		public UiEvent CreateToastActionEventForToastData<TToastData>(ToastAction toastAction, Guid contentId, string trackingId, UiStatisticsFeature feature)
		where TToastData : EkaStruct
		{
			const EventGroup uiEventGroup = EventGroup.Toasts;
			const EventAction uiEventAction = EventAction.Toasts_Click;

			var data = new ToastActionData
			{
				ContentID = contentId,
				TrackingId = trackingId,
				Action = toastAction switch
				{
					ToastAction.OpenIpmAlias => ToastActionAliasOpenedTag,
					ToastAction.OpenUrl => ToastActionURlOpenedTag,
					_ => string.Empty,
				},
			};

			return this.CreateUiEventBuilder(uiEventGroup, uiEventAction, data)
				.SetFeature(feature)
				.ConfigureTechIdBuilder(builder =>
				{
					builder.AppendBalloonData(typeof(TToastData).Name);
					builder.AppendEnum(toastAction);
				});
		}

		/// <summary>
		/// The flag picks both the action and the payload type: true gives ProtectionSwitchOn with
		/// ProtectionSwitchedOnData, false gives ProtectionSwitchOff with
		/// ProtectionSwitchedOffData. In each case From holds the source's enum name; no feature or
		/// technical id is added.
		/// </summary>
		public UiEvent CreateProtectionSwitchedEvent(bool isProtectionSwitchedOn, ProtectionSwitchSource source)
		{
			const EventGroup uiEventGroup = EventGroup.ProtectionSwitch;
			UiStatisticsData data;
			EventAction uiEventAction;
			if (isProtectionSwitchedOn)
			{
				uiEventAction = EventAction.ProtectionSwitchOn;
				data = new ProtectionSwitchedOnData { From = source.ToString() };
			}
			else
			{
				uiEventAction = EventAction.ProtectionSwitchOff;
				data = new ProtectionSwitchedOffData { From = source.ToString() };
			}

			return this.CreateUiEventBuilder(uiEventGroup, uiEventAction, data);
		}

		/// <summary>
		/// Only Settings_Apply, Settings_SwitchedOff and Settings_SwitchedOn are accepted by the
		/// guard; the payload is always a new FeatureStatusData.
		/// </summary>
		public UiEvent CreateSettingsChangedEvent(
			EventAction action,
			UiStatisticsFeature feature,
			Action<TechnicalIdBuilder> configureTechIdBuilder = null)
		{
			Guard.Argument(action is EventAction.Settings_Apply
				or EventAction.Settings_SwitchedOff
				or EventAction.Settings_SwitchedOn);

			const EventGroup uiEventGroup = EventGroup.Settings;
			UiStatisticsData data = new FeatureStatusData();

			return this.CreateUiEventBuilder(uiEventGroup, action, data)
				.SetFeature(feature)
				.ConfigureTechIdBuilder(configureTechIdBuilder);
		}

		/// <summary>
		/// Same guard and group as the overload above, but the caller supplies the payload instead
		/// of a FeatureStatusData.
		/// </summary>
		public UiEvent CreateSettingsChangedEvent(
			EventAction action,
			UiStatisticsFeature feature,
			UiStatisticsData data,
			Action<TechnicalIdBuilder> configureTechIdBuilder = null)
		{
			Guard.Argument(action is EventAction.Settings_Apply
				or EventAction.Settings_SwitchedOff
				or EventAction.Settings_SwitchedOn);

			const EventGroup uiEventGroup = EventGroup.Settings;

			return this.CreateUiEventBuilder(uiEventGroup, action, data)
				.SetFeature(feature)
				.ConfigureTechIdBuilder(configureTechIdBuilder);
		}

		/// <summary>
		/// Builds a new event like the Create methods despite the Get prefix. Feature is fixed to
		/// DriveMonitoring; the technical id is the view model, then the drive status, then the
		/// event source as an additional enum.
		/// </summary>
		public UiEvent GetDriveStatusChangedEvent(object viewModel, SmartAttributeStatus status, Enum eventSource)
		{
			const EventGroup uiEventGroup = EventGroup.SystemEvents;
			const EventAction uiEventAction = EventAction.DriveStatusChanged;
			UiStatisticsData driveInfoActionData = new UiStatisticsDataWithId();

			return this.CreateUiEventBuilder(uiEventGroup, uiEventAction, driveInfoActionData)
				.SetFeature(UiStatisticsFeature.DriveMonitoring)
				.ConfigureTechIdBuilder(builder =>
				{
					builder.AppendViewModel(viewModel);
					builder.AppendEnum(status);
					builder.AppendAdditionalEnum(eventSource);
				});
		}

		/// <summary>
		/// Delegates to the inherited CreateWindowShownEvent with View_WindowShown in SystemEvents
		/// and no feature; the flag name and value are appended after the view model.
		/// </summary>
		public UiEvent CreatePerformanceFilesDeletedNotificationShownEvent(object viewModel, string flagName, bool flagValue)
		{
			Guard.ArgumentIsNotNull(viewModel);

			return CreateWindowShownEvent(
				viewModel: viewModel,
				action: EventAction.View_WindowShown,
				groupType: EventGroup.SystemEvents,
				feature: UiStatisticsFeature.None,
				configureTechIdBuilder: builder =>
				{
					builder.AppendViewModel(viewModel);
					builder.AppendFlag(flagName, flagValue);
				});
		}

		/// <summary>
		/// With no last message the payload is sent with its identifier fields unset. Otherwise the
		/// technical identifier is computed first because the statistics controller needs it to
		/// look up the business identifier and scenario, which are assigned together by tuple
		/// deconstruction.
		/// </summary>
		public UiEvent CreateChatClosedEvent(object viewModel, object lastMessageViewModel)
		{
			Guard.ArgumentIsNotNull(viewModel);

			ChatClosedData data = new ChatClosedData { };
			if (lastMessageViewModel != null)
			{
				var lastMessageTechnicalIdentifier = _technicalIdFactory.CreateViewModelTechnicalId(lastMessageViewModel);
				data.LastMessageTechnicalIdentifier = lastMessageTechnicalIdentifier;
				(data.LastMessageBusinessIdentifier, data.Scenario) = _statisticsController.GetBusinessIdentifierAndScenario(lastMessageTechnicalIdentifier);
			}
			return CreateUiEventBuilder(EventGroup.SystemEvents, EventAction.View_ChatClosed, data)
				.SetViewModel(viewModel);
		}
		/// <summary>
		/// Sends an empty ShowChatScenarioData payload; the view model is the only context added.
		/// </summary>
		public UiEvent CreateUcpConnectionSuccessEvent(object viewModel)
		{
			Guard.ArgumentIsNotNull(viewModel);

			ShowChatScenarioData data = new ShowChatScenarioData { };
			return CreateUiEventBuilder(EventGroup.SystemEvents, EventAction.UcpConnectionSuccess, data)
				.SetViewModel(viewModel);
		}
		/// <summary>
		/// The navigation item itself serves as the view model, and the feature is fixed to NavBar.
		/// </summary>
		public UiEvent CreateNavigationItemClickEvent(object navigationItem)
		{
			Guard.ArgumentIsNotNull(navigationItem);

			return CreateUiEventBuilder(EventGroup.Clicks, EventAction.Click, new ClickData())
				.SetViewModel(navigationItem)
				.SetFeature(UiStatisticsFeature.NavBar);
		}

		/// <summary>
		/// Only the schedule type's enum name is recorded; no view model, feature or technical id
		/// is added.
		/// </summary>
		public UiEvent CreateScanScheduleChangedEvent(ScheduleScanType scheduleScanType)
		{
			var action = new ScanScheduleSetData { ScanType = scheduleScanType.ToString() };
			return CreateUiEventBuilder(EventGroup.Tasks, EventAction.SetSchedule, action);
		}

		/// <summary>
		/// Pausing is recorded as a ProtectionSwitchOff event whose From is the name of the
		/// ProtectionSwitchSource member with underlying value zero.
		/// </summary>
		public UiEvent CreatePauseProtectionEvent()
		{
			return CreateUiEventBuilder(
				eventGroup: EventGroup.ProtectionSwitch,
				action: EventAction.ProtectionSwitchOff,
				data: new ProtectionSwitchedOffData
				{
					From = default(ProtectionSwitchSource).ToString(),
				});
		}

		/// <summary>
		/// The feature is derived from the forced mode through GetStatisticsFeature; the duration
		/// enum is the only part of the technical id.
		/// </summary>
		public UiEvent CreateForceProductModeActivationDetailsEvent(ForcedProductMode forcedProductMode, Enum duration)
		{
			return CreateUiEventBuilder(EventGroup.FocusedMode, EventAction.FocusedModeActivate, new UiStatisticsDataWithId())
				.SetFeature(forcedProductMode.GetStatisticsFeature())
				.ConfigureTechIdBuilder(builder => builder.AppendEnum(duration));
		}

		/// <summary>
		/// Unlike the Wi-Fi analyzer event below, no feature is set; the status enum alone forms
		/// the technical id.
		/// </summary>
		public UiEvent CreateCompomisedFeatureClickEvent(object viewModel, Enum status)
		{
			return CreateUiEventBuilder(EventGroup.SystemEvents, EventAction.Click, new UiStatisticsDataWithId())
				.SetViewModel(viewModel)
				.ConfigureTechIdBuilder(builder =>
				{
					builder.AppendEnum(status);
				});
		}

		/// <summary>
		/// Same shape as the compromised-feature click but with the feature fixed to
		/// ProductModeFlag_WifiAnalyzer.
		/// </summary>
		public UiEvent CreateWifiAnalyzerClickEvent(object viewModel, Enum status)
		{
			return CreateUiEventBuilder(EventGroup.SystemEvents, EventAction.Click, new UiStatisticsDataWithId())
				.SetViewModel(viewModel)
				.SetFeature(UiStatisticsFeature.ProductModeFlag_WifiAnalyzer)
				.ConfigureTechIdBuilder(builder =>
				{
					builder.AppendEnum(status);
				});
		}

		/// <summary>
		/// builder may be null and is passed through as is; feature is fixed to DataBackup.
		/// </summary>
		public UiEvent CreateBackupClickEvent(object viewModel, Action<TechnicalIdBuilder> builder = null)
		{
			Guard.ArgumentIsNotNull(viewModel);
			return CreateUiEventBuilder(EventGroup.Clicks, EventAction.Click, new WindowElementActionData())
				.SetFeature(UiStatisticsFeature.DataBackup)
				.SetViewModel(viewModel)
				.ConfigureTechIdBuilder(builder);
		}

		/// <summary>
		/// The source string becomes the window business identifier. Settings turn grouping off
		/// with StatisticsGroupByType.None, and the view model type, not an instance, is appended
		/// to the technical id.
		/// </summary>
		public UiEvent CreateIpmRecommendationShownEvent(string source, Guid contentId, Type viewModelType)
		{
			var recommendationData = new PromoCustomizableRecommendationsData { WindowBusinessIdentifier = source, ContentID = contentId };

			var settings = new UiSettings(
				GroupBy: new GroupBySettings(StatisticsGroupByType.None));

			return CreateUiEventBuilder(EventGroup.SystemEvents, EventAction.View_WindowShown, recommendationData)
				.SetFeature(UiStatisticsFeature.PromoCustomizableRecommendations)
				.ConfigureSettings(settings)
				.ConfigureTechIdBuilder(builder =>
				{
					builder.AppendViewModel(viewModelType);
				});
		}

		/// <summary>
		/// The view model is identified by name as a string; the technical id is that name followed
		/// by the given enum.
		/// </summary>
		public UiEvent CreateNotificationSettingsChangedEvent(string viewModelName, Enum techIdEnum)
		{
			return CreateUiEventBuilder(EventGroup.Settings, EventAction.View_NotificationAdvanceEnableChanged, new UiStatisticsDataWithId())
				.ConfigureTechIdBuilder(builder =>
				{
					builder.AppendViewModel(viewModelName)
					.AppendEnum(techIdEnum);
				});
		}

		/// <summary>
		/// The preset's enum name is stored as Category; the technical id is the view model
		/// followed by techIdEnum.
		/// </summary>
		public UiEvent CreateNotificationSettingsImportanceFilterChangedEvent(object viewModel, Enum presetName, Enum techIdEnum)
		{
			return CreateUiEventBuilder(EventGroup.Clicks, EventAction.Click, new NotificationImportanceFilterChangedData() { Category = presetName.ToString() })
				.ConfigureTechIdBuilder(builder =>
				{
					builder.AppendViewModel(viewModel)
					.AppendEnum(techIdEnum);
				});
		}

		/// <summary>
		/// The group enum's name is stored as GroupId; the technical id is the view model followed
		/// by techIdEnum.
		/// </summary>
		public UiEvent CreateNotificationSettingsGroupTabChangedEvent(object viewModel, Enum groupId, Enum techIdEnum)
		{
			return CreateUiEventBuilder(EventGroup.Clicks, EventAction.Click, new NotificationGroupTabChangedData() { GroupId = groupId.ToString() })
				.ConfigureTechIdBuilder(builder =>
				{
					builder.AppendViewModel(viewModel)
					.AppendEnum(techIdEnum);
				});
		}

		/// <summary>
		/// All three overloads record View_SellScreenAction with an empty IPM action; this one puts
		/// only the action enum in the technical id.
		/// </summary>
		public UiEvent CreateSellScreenActionEvent(object viewModel, Enum action, Guid contentId)
		{
			var statisticsData = new UiStatisticsIpmData
			{
				ContentID = contentId,
			};
			return CreateUiEventBuilder(EventGroup.SystemEvents, EventAction.View_SellScreenAction, statisticsData)
				.SetViewModel(viewModel)
				.SetIpmAction(string.Empty)
				.ConfigureTechIdBuilder(builder => builder.AppendEnum(action));
		}

		/// <summary>
		/// Adds the tier as an additional enum after the action in the technical id.
		/// </summary>
		public UiEvent CreateSellScreenActionEvent(object viewModel, Enum action, Enum tier, Guid contentId)
		{
			var statisticsData = new UiStatisticsIpmData
			{
				ContentID = contentId,
			};
			return CreateUiEventBuilder(EventGroup.SystemEvents, EventAction.View_SellScreenAction, statisticsData)
				.SetViewModel(viewModel)
				.SetIpmAction(string.Empty)
				.ConfigureTechIdBuilder(builder => builder.AppendEnum(action).AppendAdditionalEnum(tier));
		}

		/// <summary>
		/// Uses the trial payload so the try-trial content id is recorded next to the main content
		/// id.
		/// </summary>
		public UiEvent CreateSellScreenActionEvent(object viewModel, Enum action, Enum tier, Guid contentId, Guid tryTrialContentId)
		{
			var statisticsData = new TrialUiStatisticsIpmData
			{
				ContentID = contentId,
				TryTrialContentID = tryTrialContentId,
			};
			return CreateUiEventBuilder(EventGroup.SystemEvents, EventAction.View_SellScreenAction, statisticsData)
				.SetViewModel(viewModel)
				.SetIpmAction(string.Empty)
				.ConfigureTechIdBuilder(builder => builder.AppendEnum(action).AppendAdditionalEnum(tier));
		}

		/// <summary>
		/// A null or empty contentId keeps the plain UiStatisticsDataWithId payload; any other Guid
		/// switches to UiStatisticsIpmData carrying it. The technical id is the feature enum, then
		/// the promo event.
		/// </summary>
		public UiEvent CreateSellScreenActionV2Event(object viewModel, Enum feature, Enum promoEvent, Guid? contentId = null)
		{
			UiStatisticsData statisticsData = new UiStatisticsDataWithId();
			if (contentId is { } someContentId && someContentId != Guid.Empty)
			{
				statisticsData = new UiStatisticsIpmData
				{
					ContentID = someContentId,
				};
			}
			return CreateUiEventBuilder(EventGroup.SystemEvents, EventAction.View_SellScreenAction, statisticsData)
				.SetViewModel(viewModel)
				.SetIpmAction(string.Empty)
				.ConfigureTechIdBuilder(builder => builder.AppendEnum(feature).AppendAdditionalEnum(promoEvent));
		}

		/// <summary>
		/// Only View_WindowShown gets a specialised payload: SaasPromoAlertShownData when
		/// isFirstPromo is given, otherwise SaasPromoAlertTutorialShownData. Every other action
		/// keeps UiStatisticsDataWithId, and the group is always Unknown.
		/// </summary>
		public UiEvent CreateFeatureSaasPromoAlertV2Event(object viewModel, EventAction action, Enum businessAction, Enum source, bool? isFirstPromo = null)
		{
			UiStatisticsData statisticsData = new UiStatisticsDataWithId();
			if (action == EventAction.View_WindowShown)
			{
				if (isFirstPromo != null)
				{
					statisticsData = new SaasPromoAlertShownData
					{
						IsFirstPromo = isFirstPromo.Value,
					};
				}
				else
				{
					statisticsData = new SaasPromoAlertTutorialShownData
					{
					};
				}
			}

			return CreateUiEventBuilder(EventGroup.Unknown, action, statisticsData)
				.SetViewModel(viewModel)
				.ConfigureTechIdBuilder(builder => builder.AppendEnum(businessAction).AppendAdditionalEnum(source));
		}

		/// <summary>
		/// The content id must be non-empty here, unlike the other IPM events. The view model is
		/// appended to the technical id with an "IsToggled" flag but is not set on the builder.
		/// </summary>
		public UiEvent CreateToggleIpmContentEvent(object viewModel, Guid contentId, bool isToggled)
		{
			Guard.ArgumentIsNotNull(viewModel);
			Guard.ArgumentIsNotEmptyGuid(contentId);
			var statisticsData = new UiStatisticsIpmData
			{
				ContentID = contentId,
			};
			return CreateUiEventBuilder(EventGroup.SystemEvents, EventAction.Click, statisticsData)
				.ConfigureTechIdBuilder(builder => builder.AppendViewModel(viewModel).AppendFlag("IsToggled", isToggled));
		}

		/// <summary>
		/// Records the outcome of opening a URL for the given content; the result enum alone forms
		/// the technical id.
		/// </summary>
		public UiEvent CreateUrlNavigationEvent(Guid contentId, UrlNavigationResult urlNavigationResult)
		{
			var statisticsData = new UiStatisticsIpmData
			{
				ContentID = contentId,
			};
			return CreateUiEventBuilder(EventGroup.SystemEvents, EventAction.Click, statisticsData)
				.ConfigureTechIdBuilder(builder => builder.AppendEnum(urlNavigationResult));
		}
	}
}
