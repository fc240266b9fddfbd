/*
 * Presents the mail antivirus advanced settings to the UI by registering each property against a
 * path in the configurable settings value through the base class's Bind calls. Several bindings
 * also pass a write lambda that applies the new value through the settings monitor. Any change to
 * the settings value re-raises notifications for every property. The heuristic properties are
 * linked, so turning heuristics on applies the level last chosen in the display property.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Input;

using NorveVia.Kis.UI.MailAntiVirus.Services;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.MailAntivirus;
using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.Settings;

public sealed class MailAvAdvancedSettingsViewModel : LockedPolicyBindableViewModel<Settings>
{
	private readonly IConfigurableValue<Settings> _settings;

	public MailAvAdvancedSettingsViewModel(
		IConfigurableValue<Settings> settings,
		IDefferedChangesViewModel defferedChangesViewModel,
		IMailAntiVirusViewLauncher viewLauncher,
		ProductType productType,
		ISettings<Settings> settingsMonitor) : base("MailAv")
	{
		Guard.ArgumentIsNotNull(defferedChangesViewModel);
		Guard.ArgumentIsNotNull(viewLauncher);
		Guard.ArgumentIsNotNull(settingsMonitor);

		_settings = Guard.EnsureArgumentIsNotNull(settings);

		// Refreshes all bound properties whenever the settings value changes, whatever the source
		// of the change.
		_settings.ValueChanged += (_, __) => RaiseAllPropertiesChanged();

		// Each execution opens the attachments filter view with a fresh commitable transaction,
		// together with the shared deferred-changes view model.
		AttachmentsFilterActionSetupCommand = new DelegateCommand(()
			=> viewLauncher.ShowMailAntivirusAttachmentsFilters(_settings.BeginCommitableTransaction(), defferedChangesViewModel));

		// The Outlook plugin option is offered for every product type except MkeInternal.
		IsOutlookPluginAvailable = productType != ProductType.MkeInternal;

		// Web mail support is always reported unavailable, and SupportWebMail is a plain
		// auto-property with no binding to settings.
		IsSupportWebMailAvailable = false;

		// Bindings that pass a write lambda send changes through settingsMonitor.Apply instead of
		// writing the model directly.
		Bind(nameof(HeuristicAnalysisLevel),
			s => s.HeuristicLevel.Value,
			value => settingsMonitor.Apply(s => s.HeuristicLevel.Value = value));

		Bind(nameof(MaxScannedAttachedArchivesSize), s => s.CompoundFilesSettings.SizeLimits.MaxFileSize.Value);
		Bind(nameof(MaxScannedAttachedArchivesTime), s => s.CompoundFilesSettings.TimeLimits.MaxTime.Value);
		Bind(nameof(ScanDefaultProtocolsTraffic), s => s.ScanMailTraffic.Value);

		Bind(nameof(UseOutlookPlugin), s => s.OutlookPluginSettings.Enabled.Value);

		Bind(nameof(ProtectionScope),
			s => s.ScanDirection.Value,
			value => settingsMonitor.Apply(s => s.ScanDirection.Value = value));

		Bind(nameof(DisplayHeuristicAnalysisLevel),
			s => s.HeuristicOnlyLevel.Value,
			value => settingsMonitor.Apply(s => s.HeuristicOnlyLevel.Value = value));

		Bind(nameof(ScanAttachedArchives),
			s => s.CompoundFilesSettings.ScanOrdinaryArchives.Value,
			value => settingsMonitor.Apply(s => s.CompoundFilesSettings.ScanOrdinaryArchives.Value = value));

		Bind(nameof(ScanAttachedOfficeFiles),
			s => s.CompoundFilesSettings.ScanOfficeArchives.Value,
			value => settingsMonitor.Apply(s => s.CompoundFilesSettings.ScanOfficeArchives.Value = value));

		Bind(nameof(SkipAttachedArchivesBySize),
			s => s.CompoundFilesSettings.SizeLimits.Enabled.Value,
			value => settingsMonitor.Apply(s => s.CompoundFilesSettings.SizeLimits.Enabled.Value = value));

		Bind(nameof(SkipAttachedArchivesByTime),
			s => s.CompoundFilesSettings.TimeLimits.Enabled.Value,
			value => settingsMonitor.Apply(s => s.CompoundFilesSettings.TimeLimits.Enabled.Value = value));

		Bind(nameof(AttachmentsFilterAction),
			s => s.AttachmentsFilterSettings.AttachmentsFilterAction.Value,
			value => settingsMonitor.Apply(s
				=> s.AttachmentsFilterSettings.AttachmentsFilterAction.Value = value));

		// UseHeuristicAnalysis has no value binding of its own, so its lock state follows the lock
		// on HeuristicLevel.
		BindLockedCheck(nameof(UseHeuristicAnalysis), s => s.HeuristicLevel);
	}

	public ICommand AttachmentsFilterActionSetupCommand { get; }

	public ScanDirection ProtectionScope
	{
		get => GetValue<ScanDirection>();
		set => SetValue(value);
	}

	public bool UseHeuristicAnalysis
	{
		// Heuristics count as enabled whenever the level is anything other than None.
		get => HeuristicAnalysisLevel != HeuristicLevel.None;
		set
		{
			// Returning early when nothing changes stops an "enable" on an already enabled state
			// from replacing the current level with the display level.
			if (value == UseHeuristicAnalysis)
			{
				return;
			}

			// Turning off sets None, and turning on applies DisplayHeuristicAnalysisLevel, which
			// is bound to HeuristicOnlyLevel. For example, off then on returns to the level last
			// picked in the list.
			HeuristicAnalysisLevel = value ? DisplayHeuristicAnalysisLevel : HeuristicLevel.None;
		}
	}

	public HeuristicLevel HeuristicAnalysisLevel
	{
		get => GetValue<HeuristicLevel>();
		set
		{
			// SetValue reports whether the value changed, so the dependent notifications below are
			// raised only after a real change.
			if (!SetValue(value))
			{
				return;
			}

			RaisePropertyChanged(nameof(HeuristicAnalysisLevel));
			RaisePropertyChanged(nameof(DisplayHeuristicAnalysisLevel));
			RaisePropertyChanged(nameof(UseHeuristicAnalysis));
		}
	}

	public HeuristicLevel DisplayHeuristicAnalysisLevel
	{
		get => GetValue<HeuristicLevel>();
		set
		{
			// The notification is raised even when SetValue reports no change.
			SetValue(value);
			RaisePropertyChanged(nameof(DisplayHeuristicAnalysisLevel));

			// Picking a level also makes it the active level, so choosing one in the list enables
			// heuristics at that level.
			HeuristicAnalysisLevel = value;
		}
	}

	public bool ScanAttachedArchives
	{
		get => GetValue<bool>();
		set
		{
			if (!SetValue(value))
			{
				return;
			}
			// The size and time limit options depend on this flag, so their availability is
			// refreshed here.
			RaisePropertyChanged(nameof(CanChangeScanAttachedArchivesAdditionalSettings));
		}
	}

	public bool ScanAttachedOfficeFiles
	{
		get => GetValue<bool>();
		set => SetValue(value);
	}

	/// <summary>
	/// True only when archive scanning is on and the ScanOrdinaryArchives setting is not marked
	/// Mandatory.
	/// </summary>
	public bool CanChangeScanAttachedArchivesAdditionalSettings
		=> ScanAttachedArchives && !_settings.Value.CompoundFilesSettings.ScanOrdinaryArchives.Mandatory;

	public bool SkipAttachedArchivesBySize
	{
		get => GetValue<bool>();
		set => SetValue(value);
	}

	public int MaxScannedAttachedArchivesSize
	{
		get => GetValue<int>();
		set => SetValue(value);
	}

	public bool SkipAttachedArchivesByTime
	{
		get => GetValue<bool>();
		set => SetValue(value);
	}

	public int MaxScannedAttachedArchivesTime
	{
		get => GetValue<int>();
		set => SetValue(value);
	}

	public bool ScanDefaultProtocolsTraffic
	{
		get => GetValue<bool>();
		set => SetValue(value);
	}

	public bool IsOutlookPluginAvailable { get; }

	public bool UseOutlookPlugin
	{
		get => GetValue<bool>();
		set => SetValue(value);
	}

	public bool IsSupportWebMailAvailable { get; }

	public bool SupportWebMail { get; set; }

	public AttachmentsFilterAction AttachmentsFilterAction
	{
		get => GetValue<AttachmentsFilterAction>();
		set => SetValue(value);
	}

	/// <summary>
	/// Editable only while ScanDirection is not marked Mandatory.
	/// </summary>
	public bool CanChangeScanDirectionMode => !_settings.Value.ScanDirection.Mandatory;

	public bool CanChangeAttachmentsFilters => !_settings.Value.AttachmentsFilterSettings.AttachmentsFilterAction.Mandatory;

	protected override Settings Model => _settings.Value;

	/// <summary>
	/// Model changes from the base class are applied through Configure on the configurable settings
	/// value.
	/// </summary>
	protected override void ChangeModel(Action<Settings> change) => _settings.Configure(change);
}
