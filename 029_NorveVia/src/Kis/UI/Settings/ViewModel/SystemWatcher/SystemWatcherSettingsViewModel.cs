/*
 * Backs the System Watcher settings page. It loads values from a system watcher controller and a
 * threats disinfector controller, both obtained from the settings manager, and shows them as
 * bindable properties. User edits are written back through the controllers' Apply calls. Activate
 * rebuilds the option lists, reloads the values and subscribes to controller events, and
 * Deactivate unsubscribes. Commit hands both controllers to one aggregated applier, and Discard
 * reverts them. Each option list is selected by index, and converter pairs translate between list
 * entries and native action codes. The first entry of each list depends on the product's
 * interactive mode setting.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka.Sw;
using NorveVia.Platform.NativeInterop.Enums;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

using ProductSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;
using ThreatsDisinfectSettings = NorveVia.Platform.NativeInterop.Eka.ThreatsDisinfect.Settings;

namespace NorveVia.Kis.UI.Settings.ViewModel.SystemWatcher
{
	/// <summary>
	/// Exposes page state to bindings, takes part in the commit/discard cycle of the settings
	/// window, and asks the main window to show content only.
	/// </summary>
	public sealed class SystemWatcherSettingsViewModel :
		BaseViewModel,
		ICommitableSettingsViewModel,
		IMainWindowVisualStateAware
	{
		private static readonly ComponentTracer Tracer =
			ComponentTracer.Get("Settings");

		/// <summary>
		/// Source of the system watcher settings and service settings: the enabled flag, block and
		/// heuristic actions, the features mask and the anti-blocker key code.
		/// </summary>
		private readonly SystemWatcherSettings _systemWatcherSettingsController;
		/// <summary>
		/// Source of the rollback flags RbEnabled and RbAskUser.
		/// </summary>
		private readonly ThreatsDisinfectorSettings _threatsDisinfectorSettingsController;
		/// <summary>
		/// Read only to find out whether interactive mode is enabled.
		/// </summary>
		private readonly ICompatibilityLayerSettings<ProductSettings> _productSettingsController;

		/// <summary>
		/// Cached copy of one bit of _systemWatcherServiceFeaturesMask, so it must be kept in step
		/// with that mask.
		/// </summary>
		private bool _isAutomaticExploitPreventionEnabled;
		/// <summary>
		/// Index into ExploitPreventionActions; it is -1 when the stored action maps to no entry in
		/// the current list.
		/// </summary>
		private int _selectedExploitPreventionActionIndex;

		private int _selectedHeuristicActionIndex;

		private int _selectedRollbackActionTypeIndex;

		private bool _isAntiblockerEnabled;
		private KeyScanCodes _antiBlockerHotkey;
		private uint _systemWatcherServiceFeaturesMask;

		private readonly ISettingsApplier _settingsApplier;

		public SystemWatcherSettingsViewModel(
			ISettingsManager settingsManager,
			ProductUrlProvider productUrlProvider,
			ISettingsApplier settingsApplier,
			LicenseWarningViewModelFactory licenseWarningViewModelFactory)
		{
			Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
			Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));
			Guard.ArgumentIsNotNull(settingsApplier, nameof(settingsApplier));
			Guard.ArgumentIsNotNull(licenseWarningViewModelFactory, nameof(licenseWarningViewModelFactory));

			LicenseWarningViewModel = licenseWarningViewModelFactory.Create(FeatureId.SystemWatcher);
			_settingsApplier = settingsApplier;
			_productSettingsController = settingsManager.ApplicationSettings;
			_systemWatcherSettingsController = settingsManager.SystemWatcherSettings;
			// Both controllers are switched to bulk apply as soon as they are fetched, before any
			// setter can call Apply on them.
			_systemWatcherSettingsController.IsBulkApply = true;
			_threatsDisinfectorSettingsController = settingsManager.ThreatsDisinfectorSettings;
			_threatsDisinfectorSettingsController.IsBulkApply = true;

			LearnMoreCommand = new NavigateExternalCommand(
				() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.HelpURLSettingsSW2()));

			MoreAboutAntiBlockerCommand = new NavigateExternalCommand(
				() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.HelpURLSettingsAntiBlocker()));

			// The lists must exist before UpdateProperties runs, because it calls IndexOf on them;
			// reversing these two calls would dereference null collections.
			UpdateObservableCollections();
			UpdateProperties();
		}

		#region IMainWindowVisualStateAware

		public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState() =>
			new MainWindowVisualStateConfiguration(
				desiredState: MainWindowVisualState.ContentOnly,
				associatedListItem: this);

		#endregion

		public LicenseWarningViewModelBase LicenseWarningViewModel { get; }

		public void Activate()
		{
			Tracer.TraceInformation("SystemWatcherSettingsViewModel.Activate()");

			// The lists are rebuilt before the values are reloaded, so their first entries and the
			// converters agree on the current interactive mode.
			UpdateObservableCollections();
			UpdateProperties();

			// Handlers are added without checks, so calling Activate twice without a Deactivate in
			// between makes each event run its handler twice.
			_systemWatcherSettingsController.Changed += OnSettingsChanged;
			_threatsDisinfectorSettingsController.Changed += OnSettingsChanged;

			_systemWatcherSettingsController.HasChangesChanged += OnHasChangesChanged;
			_threatsDisinfectorSettingsController.HasChangesChanged += OnHasChangesChanged;
		}

		public void Deactivate()
		{
			_systemWatcherSettingsController.Changed -= OnSettingsChanged;
			_threatsDisinfectorSettingsController.Changed -= OnSettingsChanged;

			_systemWatcherSettingsController.HasChangesChanged -= OnHasChangesChanged;
			_threatsDisinfectorSettingsController.HasChangesChanged -= OnHasChangesChanged;

			Tracer.TraceInformation("SystemWatcherSettingsViewModel.Deactivate()");
		}

		#region ISettingsViewModel

		public void Commit()
		{
			// Both controllers are applied as one aggregate; if the apply is cancelled, Discard is
			// registered as the callback that reverts them.
			_settingsApplier
				.MakeAggregateBuilder()
				.AddSettings(_systemWatcherSettingsController)
				.AddSettings(_threatsDisinfectorSettingsController)
				.OnSettingsCancelled(Discard)
				.Build()
				.ApplySettings();

			// Every property is raised afterwards so bindings re-read whatever the controllers now
			// hold.
			RaiseAllPropertiesChanged();
		}

		public void Discard()
		{
			_systemWatcherSettingsController.RevertChanges();
			_threatsDisinfectorSettingsController.RevertChanges();

			// Properties are re-raised here because RevertChanges only changes controller state,
			// not the cached fields.
			RaiseAllPropertiesChanged();
		}

		/// <summary>
		/// True when either controller has pending changes; bindings are refreshed through
		/// OnHasChangesChanged.
		/// </summary>
		public bool HasUncommitedChanges =>
			_systemWatcherSettingsController.HasChanges
			|| _threatsDisinfectorSettingsController.HasChanges;

		public bool SaveInProgress =>
			_systemWatcherSettingsController.SaveInProgress
			|| _threatsDisinfectorSettingsController.SaveInProgress;

		#endregion

		#region Help commands

		public ICommand LearnMoreCommand { get; }

		public ICommand MoreAboutAntiBlockerCommand { get; }

		#endregion

		#region Componets states

		/// <summary>
		/// Reads and writes the controller directly, so it needs no cached field and no reload in
		/// UpdateProperties.
		/// </summary>
		public bool IsEnabled
		{
			get => _systemWatcherSettingsController.Enabled;
			set
			{
				if (_systemWatcherSettingsController.Enabled == value)
				{
					return;
				}

				_systemWatcherSettingsController.Enabled = value;
				RaisePropertyChanged(nameof(IsEnabled));
			}
		}

		public bool EnableAutomaticExploitPrevention
		{
			get => _isAutomaticExploitPreventionEnabled;
			set
			{
				if (_isAutomaticExploitPreventionEnabled == value)
				{
					return;
				}

				// The mask is updated first. That runs the SystemWatcherServiceFeaturesMask
				// setter, which applies the new mask to the service settings and raises its own
				// notification.
				SetFeaturesMask(SystemWatcherFeaturesMask.SWFEAT_AUTOPROCTECT_MASK, value);
				_isAutomaticExploitPreventionEnabled = value;
				RaisePropertyChanged(nameof(EnableAutomaticExploitPrevention));
			}
		}

		#endregion

		#region Options

		/// <summary>
		/// The getter throws ArgumentOutOfRangeException while the index is -1. Setting a value
		/// that is absent from the list stores -1. For example, PromptForAction is absent while
		/// interactive mode is off.
		/// </summary>
		public ExploitPreventionAction ExploitPreventionAction
		{
			get => ExploitPreventionActions[SelectedExploitPreventionActionIndex];
			set => SelectedExploitPreventionActionIndex = ExploitPreventionActions.IndexOf(value);
		}

		public int SelectedExploitPreventionActionIndex
		{
			get => _selectedExploitPreventionActionIndex;
			set
			{
				if (_selectedExploitPreventionActionIndex == value)
				{
					return;
				}

				// An index of -1 is stored but writes nothing, so the last applied block action
				// stays in the settings.
				if (value != -1)
				{
					// Example: index 2 selects Block, which converts to AC_BLOCK and is written as
					// its uint value.
					var blockAction = (uint)ConvertExpoitPreventionAction(ExploitPreventionActions[value]);

					// Uses the one-argument Apply, matching UpdateProperties, which reads
					// BlockAction and Action from GetSettings rather than from the service
					// settings.
					_systemWatcherSettingsController
						.Apply(
							s =>
							{
								s.BlockAction = blockAction;
							});
				}

				_selectedExploitPreventionActionIndex = value;
				RaisePropertyChanged(nameof(SelectedExploitPreventionActionIndex));
			}
		}

		public ObservableCollection<ExploitPreventionAction> ExploitPreventionActions { get; private set; }

		public ObservableCollection<HeuristicAction> HeuristicActions { get; private set; }

		public ObservableCollection<RollbackActionType> RollbackActions { get; private set; }

		public HeuristicAction HeuristicAction
		{
			// Same rule as ExploitPreventionAction: the getter throws while the index is -1.
			get => HeuristicActions[SelectedHeuristicActionIndex];
			set => SelectedHeuristicActionIndex = HeuristicActions.IndexOf(value);
		}

		public int SelectedHeuristicActionIndex
		{
			get => _selectedHeuristicActionIndex;
			set
			{
				if (_selectedHeuristicActionIndex == value)
				{
					return;
				}

				if (value != -1)
				{
					// Example: index 2 selects Terminate, which converts to AC_TERMINATE before
					// the cast to uint.
					var heuristicAction = (uint)ConvertHeuristicAction(HeuristicActions[value]);

					_systemWatcherSettingsController
						.Apply(
							s =>
							{
								s.Action = heuristicAction;
							});
				}

				_selectedHeuristicActionIndex = value;
				RaisePropertyChanged(nameof(SelectedHeuristicActionIndex));
			}
		}

		public RollbackActionType RollbackAction
		{
			get => RollbackActions[SelectedRollbackActionTypeIndex];
			set => SelectedRollbackActionTypeIndex = RollbackActions.IndexOf(value);
		}

		public int SelectedRollbackActionTypeIndex
		{
			get => _selectedRollbackActionTypeIndex;
			set
			{
				if (_selectedRollbackActionTypeIndex == value)
				{
					return;
				}

				if (value != -1)
				{
					// Rollback is stored as two flags on the threats disinfector settings rather
					// than as one code.
					SetRollbackActionType(RollbackActions[value]);
				}

				_selectedRollbackActionTypeIndex = value;
				RaisePropertyChanged(nameof(SelectedRollbackActionTypeIndex));
			}
		}

		public bool AntiblockerEnabled
		{
			get => _isAntiblockerEnabled;
			set
			{
				if (_isAntiblockerEnabled == value)
				{
					return;
				}

				// The anti-blocker switch is the SWFEAT_HINTERCEPT_MASK bit of the features mask.
				// It is updated through SetFeaturesMask just like automatic exploit prevention.
				SetFeaturesMask(SystemWatcherFeaturesMask.SWFEAT_HINTERCEPT_MASK, value);
				_isAntiblockerEnabled = value;
				RaisePropertyChanged(nameof(AntiblockerEnabled));
			}
		}

		public KeyScanCodes AntiBlockerHotkey
		{
			get => _antiBlockerHotkey;
			set
			{
				if (_antiBlockerHotkey == value)
				{
					return;
				}

				// The hotkey is stored as a uint key code on the service settings, so
				// GetServiceSettings is passed as the target.
				_systemWatcherSettingsController.Apply(
					s => s.AntiBlockerKeyCode = (uint)value,
					_systemWatcherSettingsController.GetServiceSettings());

				_antiBlockerHotkey = value;
				RaisePropertyChanged(nameof(AntiBlockerHotkey));
			}
		}

		public uint SystemWatcherServiceFeaturesMask
		{
			get => _systemWatcherServiceFeaturesMask;
			set
			{
				if (_systemWatcherServiceFeaturesMask == value)
				{
					return;
				}

				// Logs the old and new mask in hex before they are applied.
				Tracer.TraceInformation($"SW Settings: SystemWatcherServiceFeaturesMask = 0x{_systemWatcherServiceFeaturesMask:X} -> 0x{value:X}");
				_systemWatcherSettingsController
					.Apply(
						settings => settings.FeaturesMask = value,
						_systemWatcherSettingsController.GetServiceSettings());

				// The cached bools are not refreshed here; the flag setters update them
				// themselves, and UpdateProperties re-derives them on reload.
				_systemWatcherServiceFeaturesMask = value;
				RaisePropertyChanged(nameof(SystemWatcherServiceFeaturesMask));
			}
		}
		#endregion

		#region Converters

		/// <summary>
		/// PromptForAction and SelectActionAutomatically both map to AC_INTERACTIVEMODE. The
		/// reverse converter chooses between them by interactive mode, the same rule that picks the
		/// list's first entry.
		/// </summary>
		private ThreatsDisinfectionActionsType ConvertExpoitPreventionAction(ExploitPreventionAction exploitPreventionAction) =>
			exploitPreventionAction switch
			{
				ExploitPreventionAction.PromptForAction => ThreatsDisinfectionActionsType.AC_INTERACTIVEMODE,
				ExploitPreventionAction.SelectActionAutomatically => ThreatsDisinfectionActionsType.AC_INTERACTIVEMODE,
				ExploitPreventionAction.Allow => ThreatsDisinfectionActionsType.AC_ALLOW,
				ExploitPreventionAction.Block => ThreatsDisinfectionActionsType.AC_BLOCK,
				_ => throw new UnexpectedValueException(exploitPreventionAction)
			};

		private ExploitPreventionAction ConvertExpoitPreventionAction(
			ThreatsDisinfectionActionsType threatsDisinfectionAction) =>
			threatsDisinfectionAction switch
			{
				ThreatsDisinfectionActionsType.AC_INTERACTIVEMODE => IsInteractiveModeEnabled ? ExploitPreventionAction.PromptForAction : ExploitPreventionAction.SelectActionAutomatically,
				ThreatsDisinfectionActionsType.AC_ALLOW => ExploitPreventionAction.Allow,
				ThreatsDisinfectionActionsType.AC_BLOCK => ExploitPreventionAction.Block,
				_ => throw new UnexpectedValueException(threatsDisinfectionAction)
			};

		private ThreatsDisinfectionActionsType ConvertHeuristicAction(HeuristicAction heuristicAction) =>
			heuristicAction switch
			{
				HeuristicAction.PromptForAction => ThreatsDisinfectionActionsType.AC_INTERACTIVEMODE,
				HeuristicAction.SelectActionAutomatically => ThreatsDisinfectionActionsType.AC_INTERACTIVEMODE,
				HeuristicAction.Delete => ThreatsDisinfectionActionsType.AC_DELETE,
				HeuristicAction.Terminate => ThreatsDisinfectionActionsType.AC_TERMINATE,
				HeuristicAction.Allow => ThreatsDisinfectionActionsType.AC_ALLOW,
				_ => throw new UnexpectedValueException(heuristicAction)
			};

		/// <summary>
		/// AC_QUARANTINE is also shown as Delete, so re-selecting it writes AC_DELETE. Any code not
		/// listed throws UnexpectedValueException, which propagates out of UpdateProperties.
		/// </summary>
		private HeuristicAction ConvertHeuristicAction(
			ThreatsDisinfectionActionsType threatsDisinfectionActionsType) =>
			threatsDisinfectionActionsType switch
			{
				ThreatsDisinfectionActionsType.AC_INTERACTIVEMODE => IsInteractiveModeEnabled ? HeuristicAction.PromptForAction : HeuristicAction.SelectActionAutomatically,
				ThreatsDisinfectionActionsType.AC_DELETE or ThreatsDisinfectionActionsType.AC_QUARANTINE => HeuristicAction.Delete,
				ThreatsDisinfectionActionsType.AC_TERMINATE => HeuristicAction.Terminate,
				ThreatsDisinfectionActionsType.AC_ALLOW => HeuristicAction.Allow,
				_ => throw new UnexpectedValueException(threatsDisinfectionActionsType)
			};

		/// <summary>
		/// Examples: RbEnabled false gives DontRollback whatever RbAskUser is. RbEnabled true with
		/// RbAskUser false gives Rollback. Both true gives PromptForAction or
		/// SelectActionAutomatically, depending on interactive mode.
		/// </summary>
		private RollbackActionType GetRollbackActionType(ThreatsDisinfectSettings settings)
		{
			if (!settings.RbEnabled)
			{
				return RollbackActionType.DontRollback;
			}

			return settings.RbAskUser
					   ? IsInteractiveModeEnabled
							 ? RollbackActionType.PromptForAction
							 : RollbackActionType.SelectActionAutomatically
					   : RollbackActionType.Rollback;
		}

		private void SetRollbackActionType(RollbackActionType rollbackActionType)
		{
			// The initial values are overwritten by every branch that does not throw.
			var askUser = true;
			var rbEnabled = true;

			switch (rollbackActionType)
			{
				case RollbackActionType.PromptForAction:
				case RollbackActionType.SelectActionAutomatically:
					askUser = true;
					rbEnabled = true;
					break;
				case RollbackActionType.Rollback:
					askUser = false;
					rbEnabled = true;
					break;
				case RollbackActionType.DontRollback:
					askUser = false;
					rbEnabled = false;
					break;
				default:
					throw new UnexpectedValueException(rollbackActionType);
			}

			// Both flags are written in one Apply. It is the inverse of GetRollbackActionType for
			// every value except the interactive pair, which collapses to the same flags.
			_threatsDisinfectorSettingsController.Apply(
				settings =>
				{
					settings.RbAskUser = askUser;
					settings.RbEnabled = rbEnabled;
				});
		}
		#endregion

		#region Privates

		/// <summary>
		/// Read from product settings on every access, not cached, so successive calls can see
		/// different values if that setting changes.
		/// </summary>
		private bool IsInteractiveModeEnabled => _productSettingsController.GetSettings().UserInteraction.EnableInteractiveMode.Value;

		/// <summary>
		/// UpdateFlag sets or clears the given bits in the current mask. Assigning through the
		/// property, not the field, is what applies and traces the change.
		/// </summary>
		private void SetFeaturesMask(SystemWatcherFeaturesMask mask, bool value) =>
			SystemWatcherServiceFeaturesMask =
				SystemWatcherServiceFeaturesMask.UpdateFlag(mask, value);

		/// <summary>
		/// Writes through SetProperty onto the backing fields, bypassing the public setters.
		/// Loading values therefore never calls Apply and creates no pending changes.
		/// </summary>
		private void UpdateProperties()
		{
			var swSettings = _systemWatcherSettingsController.GetSettings();
			var swSvcSettings = _systemWatcherSettingsController.GetServiceSettings();
			var tdSettings = _threatsDisinfectorSettingsController.GetSettings();

			#region Components

			// The raw uint key code is cast straight to KeyScanCodes without range checks.
			this.SetProperty(ref _antiBlockerHotkey, (KeyScanCodes)swSvcSettings.AntiBlockerKeyCode, nameof(AntiBlockerHotkey));

			this.SetProperty(ref _systemWatcherServiceFeaturesMask, swSvcSettings.FeaturesMask, nameof(SystemWatcherServiceFeaturesMask));
			// Both cached bools are derived from the same freshly read mask, which keeps them
			// consistent with _systemWatcherServiceFeaturesMask.
			this.SetProperty(
				ref _isAutomaticExploitPreventionEnabled,
				swSvcSettings.FeaturesMask.HasFlag(SystemWatcherFeaturesMask.SWFEAT_AUTOPROCTECT_MASK), nameof(EnableAutomaticExploitPrevention));
			this.SetProperty(
				ref _isAntiblockerEnabled,
				swSvcSettings.FeaturesMask.HasFlag(SystemWatcherFeaturesMask.SWFEAT_HINTERCEPT_MASK), nameof(AntiblockerEnabled));
			#endregion

			#region Actions

			// The lists are not rebuilt here. If interactive mode changed since they were built,
			// an AC_INTERACTIVEMODE code converts to the entry absent from the list, and IndexOf
			// yields -1.
			var selectedIndexActionRollback = RollbackActions.IndexOf(GetRollbackActionType(tdSettings));
			var selectedIndexActionExploitPrevention = ExploitPreventionActions.IndexOf(ConvertExpoitPreventionAction((ThreatsDisinfectionActionsType)swSettings.BlockAction));
			var selectedIndexActionHeuristic = HeuristicActions.IndexOf(ConvertHeuristicAction((ThreatsDisinfectionActionsType)swSettings.Action));

			this.SetProperty(ref _selectedRollbackActionTypeIndex, selectedIndexActionRollback, nameof(SelectedRollbackActionTypeIndex));
			this.SetProperty(ref _selectedExploitPreventionActionIndex, selectedIndexActionExploitPrevention, nameof(SelectedExploitPreventionActionIndex));
			this.SetProperty(ref _selectedHeuristicActionIndex, selectedIndexActionHeuristic, nameof(SelectedHeuristicActionIndex));

			// These properties have no backing field handled above, so they are raised explicitly
			// for bindings to re-read.
			RaisePropertyChanged(nameof(IsEnabled));
			RaisePropertyChanged(nameof(HasUncommitedChanges));
			RaisePropertyChanged(nameof(RollbackAction));
			RaisePropertyChanged(nameof(HeuristicAction));
			RaisePropertyChanged(nameof(ExploitPreventionAction));
			#endregion
		}

		private void UpdateObservableCollections()
		{
			// Each list starts with the interactive-mode-dependent entry, so that index 0 always
			// corresponds to AC_INTERACTIVEMODE or, for rollback, to asking the user.
			ExploitPreventionActions =
				new ObservableCollection<ExploitPreventionAction>
				{
					IsInteractiveModeEnabled ? ExploitPreventionAction.PromptForAction : ExploitPreventionAction.SelectActionAutomatically,
					ExploitPreventionAction.Allow,
					ExploitPreventionAction.Block
				};

			HeuristicActions =
				new ObservableCollection<HeuristicAction>
				{
					IsInteractiveModeEnabled ? HeuristicAction.PromptForAction : HeuristicAction.SelectActionAutomatically,
					HeuristicAction.Delete,
					HeuristicAction.Terminate,
					HeuristicAction.Allow
				};

			RollbackActions =
				new ObservableCollection<RollbackActionType>
				{
					IsInteractiveModeEnabled ? RollbackActionType.PromptForAction : RollbackActionType.SelectActionAutomatically,
					RollbackActionType.Rollback,
					RollbackActionType.DontRollback
				};

			// The setters are private and raise nothing, so replacing the instances needs explicit
			// notifications.
			RaisePropertyChanged(nameof(ExploitPreventionActions));
			RaisePropertyChanged(nameof(HeuristicActions));
			RaisePropertyChanged(nameof(RollbackActions));
		}
		#endregion

		#region Event handlers

		/// <summary>
		/// Only refreshes the aggregate flag; values are reloaded in OnSettingsChanged.
		/// </summary>
		private void OnHasChangesChanged(object sender, EventArgs e)
		{
			RaisePropertyChanged(nameof(HasUncommitedChanges));
		}

		/// <summary>
		/// Reloads everything from both controllers, including after external changes, without
		/// rebuilding the option lists.
		/// </summary>
		private void OnSettingsChanged(object sender, EventArgs e)
		{
			UpdateProperties();
		}
		#endregion
	}
}
