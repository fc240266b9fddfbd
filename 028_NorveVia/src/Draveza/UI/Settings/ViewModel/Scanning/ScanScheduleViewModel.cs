/*
 * Sets up the schedule page for one scan task. The settings controller for that task type comes
 * from the factory and goes to the base view model, along with the event factory, the event sender
 * and the product type. The schedule modes offered are taken from the task type. A manual-only
 * flag is read from the application's task-control settings.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using JetBrains.Annotations;
using NorveVia.UI.Framework.Annotations;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using NorveVia.Platform.UI.Settings.ViewModel.Scanning;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.Settings.ViewModel.Scanning
{
	public sealed class ScanScheduleViewModel : ScheduleViewModelBase
	{
		[UsedImplicitly(ImplicitUseKindFlags.InstantiatedNoFixedConstructorSignature)]
		public ScanScheduleViewModel(ScanTaskType scanType, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings applicationSettings, ScanSettingsControllerFactory settingsControllerFactory, KisUiEventFactory uiEventFactory, IUiEventSender uiEventSender, ProductType productType) :
			base(Guard.EnsureArgumentIsNotNull(settingsControllerFactory).GetSettingsController(scanType), uiEventFactory, uiEventSender, productType)
		{
			Guard.ArgumentIsNotNull(applicationSettings);

			ScanType = scanType;
			ScheduleModes = scanType.SelectSupportedModes();

			// True only when AllowLocalTasks is both mandatory and set. A mandatory false value or
			// a non-mandatory true value leaves it false.
			IsOnlyManualScheduleAllowed = applicationSettings.TaskControl.AllowLocalTasks.Mandatory && applicationSettings.TaskControl.AllowLocalTasks.Value;
		}

		public override ScanTaskType ScanType { get; }

		public override IEnumerable<ScheduleType> ScheduleModes { get; }

		public override bool ShouldShowWarning => false;
	}
}
