/*
 * Builds the view model for a KES balloon from a BalloonNotification whose Data is a ReportRecord.
 * The constructor stores its services, traces the event, sets up the commands, and then computes
 * the localized Header and the non-empty AdditionalFields once; neither is recomputed later. The
 * command handlers below navigate to views, start the updater, call the balloon action executer or
 * open claim windows, and ClosePopup signals dismissal through CloseBalloonFlag. The enum views of
 * Data (event, task, group) are plain casts of its raw values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows;

using NorveVia.Kis.UI.Services;

using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common.Services.Security;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Visuals;
using NorveVia.UI.Core.Visuals.Statistic;

using NorveVia.UI.Core.Visuals.Shell;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Services.Updates;

using NorveVia.UI.Common.Reports.Storage;
using NorveVia.UI.Common.Reports.HandListEntries;
using NorveVia.UI.Common.Reports.DetailsEntries;
using NorveVia.UI.Platform.Balloons.ViewModel;
using NorveVia.UI.Platform.Reports.Model;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Toasts;

using NorveVia.Platform.Internals.Log;

using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Notifications;
using NorveVia.Platform.NativeInterop.Product.Setup;
using NorveVia.Platform.NativeInterop.Security.Certificates;

using NorveVia.Kes.UI.Balloons.BalloonNotifications;
using NorveVia.Kes.UI.Reporting;
using NorveVia.Kes.UI.Reporting.Converters;
using NorveVia.Kis.UI.Claim;
using NorveVia.Kis.UI.ProductSettings.Configuration;
using NorveVia.Kis.UI.Reporting.Converters;
using NorveVia.Kis.UI.Reporting.Reports;
using NorveVia.Kis.UI.Reporting.Storage;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Platform.Product;
using NorveVia.UI.Platform.Services.Localization;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.UI.Common.Services.Eula;
using NorveVia.Kes.UI.Services;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Common.Konstructor;

namespace NorveVia.Kes.UI.Balloons.ViewModel
{
	public partial class KesGenericBalloonNotificationViewModel : BalloonNotificationViewModel<ReportRecord>, ICommandInfoProvider, IGenericBalloonNotificationViewModel
	{
		/// <summary>
		/// Localization scope for the header keys of the excluded-process event.
		/// </summary>
		private const string KesBalloonsScope = "kes_balloons";
		bool _closeBalloonFlag;
		readonly IViewNavigator _viewNavigator;
		readonly IUpdaterTask _updaterTask;
		/// <summary>
		/// These Lazy services are resolved only when a command handler or the field builder first
		/// reads Value.
		/// </summary>
		readonly Lazy<SystemLifecycleOperations> _systemLifecycleOperations;
		readonly Lazy<IMessageFactory> _messageFactory;
		readonly IKesSettingsManager _settingsManager;
		readonly Lazy<ProductUrlProvider> _productUrlProvider;
		readonly Lazy<IBalloonActionsExecuter> _balloonActionsExecuter;
		public System.Collections.ObjectModel.ObservableCollection<AdditionalField> AdditionalFields { get; }
		public string Header { get; }

		public BalloonCommand MainCommand { get; private set; }

		public BalloonCommand AlternativeCommand { get; private set; }

		public bool IsAlternativeCommandAvailable => AlternativeCommand != null;

		/// <summary>
		/// These are plain casts of raw Data values, so an id with no matching enum member still
		/// converts and prints as its number.
		/// </summary>
		public TaskGroup TaskGroup => (TaskGroup)Data.TaskGroup;

		public KesNotifications KesEventId => (KesNotifications)Data.EventId;
		public TaskId TaskId => (TaskId)Data.TaskId;

		public KesGenericBalloonNotificationViewModel(BalloonNotification balloonNotification, IViewNavigator viewNavigator, IUpdaterTask updaterTask, Lazy<SystemLifecycleOperations> systemLifecycleOperations, Lazy<Kis.UI.Claim.IMessageFactory> messageFactory, IKesSettingsManager settingsManager, Lazy<ProductUrlProvider> productUrlProvider, Lazy<IBalloonActionsExecuter> balloonActionsExecuter)
			: base(balloonNotification)
		{
			// Every dependency is checked before any field is stored; balloonNotification has
			// already been passed to the base constructor by this point.
			Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
			Guard.ArgumentIsNotNull(updaterTask, nameof(updaterTask));
			Guard.ArgumentIsNotNull(systemLifecycleOperations, nameof(systemLifecycleOperations));
			Guard.ArgumentIsNotNull(messageFactory, nameof(messageFactory));
			Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
			Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));
			Guard.ArgumentIsNotNull(balloonActionsExecuter, nameof(balloonActionsExecuter));
			Guard.ArgumentIsNotNull(balloonNotification, nameof(balloonNotification));
			_viewNavigator = viewNavigator;
			_updaterTask = updaterTask;
			_systemLifecycleOperations = systemLifecycleOperations;
			_messageFactory = messageFactory;
			_settingsManager = settingsManager;
			_productUrlProvider = productUrlProvider;
			_balloonActionsExecuter = balloonActionsExecuter;

			BalloonTracer.TraceInformation($"Process balloon {Data.GetType().Name}, EventId: {GetEventIdName()}, TaskId: {TaskId}, TaskGroup: {TaskGroup}, Severity: {Severity}");

			SetupKesCommands();

			Header = LocalizeHeader();
			AdditionalFields = new System.Collections.ObjectModel.ObservableCollection<AdditionalField>(GetAdditionalFields());
		}

		/// <summary>
		/// Maps a bound ICommand back to the BalloonCommand that wraps it, comparing by reference.
		/// MainCommand is checked first, and null is returned when neither wraps the command or a
		/// command slot is unset.
		/// </summary>
		public object AdjustCommand(ICommand command)
		{
			Guard.ArgumentIsNotNull(command, nameof(command));

			if (MainCommand?.Command == command)
			{
				return MainCommand;
			}
			else if (AlternativeCommand?.Command == command)
			{
				return AlternativeCommand;
			}

			return null;
		}

		private string GetEventIdName()
		{
			return KesEventId.ToString();
		}

		private IEnumerable<AdditionalField> GetAdditionalFields()
		{
			// Fields without a value are traced and then dropped. For empty fields named A and B,
			// the Aggregate builds "A, B, ", TrimEnd cuts the tail, and the trace reads "Fields
			// (A, B) don`t contain values."; a single empty field gets the singular wording.
			IEnumerable<AdditionalField> AdditionalFields = Data.GetKesAdditionalFields(_messageFactory.Value);
			IEnumerable<AdditionalField> emptyAdditionalFields = AdditionalFields.Where(f => string.IsNullOrEmpty(f.Value));
			if (emptyAdditionalFields.Any())
			{
				bool moreThanOne = emptyAdditionalFields.Count() > 1;
				BalloonTracer.TraceInformation($"Field{(moreThanOne ? "s" : "")} " +
												$"({emptyAdditionalFields.Aggregate("", (str, f) => str + f.Name + ", ").TrimEnd(',', ' ')}) {(moreThanOne ? "don`t" : "doesn`t")} contain value{(moreThanOne ? "s" : "")}.");
			}
			// Returns a lazy query; the constructor materializes it into the ObservableCollection.
			return AdditionalFields.Where(f => !string.IsNullOrEmpty(f.Value));
		}

		private string LocalizeHeader()
		{
			string localizedString;
			// Only the excluded-process event gets a custom header; every other event uses its
			// enum name localized in the reports_event_id scope.
			switch (KesEventId)
			{
				case KesNotifications.eNotify_OpenedByExcludedProcess:
				{
					var idsReport = Data as IdsReport;
					if (idsReport != null)
					{
						// A Verdict of 33 picks the Denied key and any other value picks the
						// Allowed key. The eNotify_ prefix is stripped, so the key becomes
						// OpenedByExcludedProcess_Denied_Header or
						// OpenedByExcludedProcess_Allowed_Header in the kes_balloons scope.
						localizedString = idsReport.Verdict == 33u ?
							NotificationHelperBase.Localize($"{KesEventId}_Denied_Header".Replace("eNotify_", string.Empty), KesBalloonsScope) :
							NotificationHelperBase.Localize($"{KesEventId}_Allowed_Header".Replace("eNotify_", string.Empty), KesBalloonsScope);
					}
					else
					{
						// Data of another type for this event falls back to the generic header.
						localizedString = NotificationHelperBase.LocalizeEnum(KesEventId, "reports_event_id");
					}
				}
					break;
				default:
					localizedString = NotificationHelperBase.LocalizeEnum(KesEventId, "reports_event_id");
					break;
			}
			return localizedString;
		}

		string LocalizeCommandTitle(string key, string scope = "Balloons")
		{
			return NotificationHelperBase.Localize(key, scope);
		}

		BalloonCommand CreateBalloonCommand(string title, ICommand command)
		{
			return new BalloonCommand { Title = title, Command = command };
		}

		void NavigateToReports()
		{
			// The report pane is chosen from the task that raised the event.
			EventsPaneType eventsPaneType = KesTaskIdToEventsPaneConverter.SelectReportPane(TaskId);

			BalloonTracer.TraceInformation($"Selected reports {eventsPaneType} for taskId {TaskId}");

			// The report entry is located by its event id and by its timestamp as a UTC file time.
			// The reports open over the whole period, so the entry falls in range whatever its
			// age.
			var reportId = new ReportId
			{
				EventId = Data.EventId,
				TimeStamp = Data.Timestamp.ToFileTimeUtcSafe()
			};
			_viewNavigator.ShowDetailedReports(eventsPaneType, ReportPeriod.FromAll, reportId);
		}
		private void StartUpdateCommand()
		{
			BalloonTracer.TraceInformation("User requested start update");
			// The update is started as user-initiated before the updater view is shown.
			_updaterTask.Start(RequestInitiatorType.User);
			_viewNavigator.ShowUpdater(EmptyPurchaseScenario.Instance);
		}
		private bool IsStartUpdateAllowed()
		{
			return _updaterTask.IsUpdateAllowed;
		}
		private void AutorunCommand()
		{
			// The executer is resolved on first use; the paired Is...Allowed methods read its
			// flags for the same actions.
			_balloonActionsExecuter.Value.EnableAutoRun();
		}
		private bool IsAutorunAllowed()
		{
			return _balloonActionsExecuter.Value.IsAutoRunAllowed;
		}
		private void AutoupdateCommand()
		{
			_balloonActionsExecuter.Value.EnableAutoUpdate();
		}
		private void SelfdefenseCommand()
		{
			_balloonActionsExecuter.Value.EnableSelfDefense();
		}
		private bool IsSelfdefenseAllowed()
		{
			return _balloonActionsExecuter.Value.IsSelfDefenseAllowed;
		}
		private void NavigateToYandexSettings()
		{
			// Opens settings with SettingsTabId.None rather than a specific tab.
			_viewNavigator.ShowSettings(SettingsTabId.None);
		}
		private void RebootOperationSystemCommand()
		{
			_systemLifecycleOperations.Value.RebootOperationSystem();
		}
		private void OpenClaimExclusionWindow()
		{
			// Each claim handler casts Data to the report type it expects (EACReport,
			// WebControlReport or AACReport); any other type throws InvalidCastException before a
			// window opens.
			_viewNavigator.ShowClaimWindow(_messageFactory.Value.CreateMessage((EACReport)Data));
		}
		private void OpenClaimUrlWindow()
		{
			_viewNavigator.ShowClaimWindow(_messageFactory.Value.CreateMessage((WebControlReport)Data));
		}
		private void OpenClaimAppWindow()
		{
			_viewNavigator.ShowClaimWindow(_messageFactory.Value.CreateMessage((AACReport)Data));
		}
		private void ClosePopup()
		{
			// Only sets the flag; closing is left to whatever observes CloseBalloonFlag.
			CloseBalloonFlag = true;
		}
		public bool CloseBalloonFlag
		{
			get
			{
				return _closeBalloonFlag;
			}
			private set
			{
				_closeBalloonFlag = value;
				// Change notification is raised on every assignment, including repeated true
				// values.
				RaisePropertyChanged(nameof(CloseBalloonFlag));
			}
		}
	}
}
