/*
 * Exposes the advanced real-time file scanning settings to a settings view. Each bindable property
 * reads from a cached settings snapshot. Each write hands a mutation, together with that snapshot,
 * to the settings controller's Apply. UpdateSettings refreshes the snapshot at construction and,
 * through InUiAsync, whenever the controller raises Changed; each refresh re-raises every property
 * change and then updates the locked properties from the Mandatory flags of the underlying
 * settings. The scan-scope and pause dialogs each get a new committable transaction, and
 * ApplyChanges and RevertChanges forward to the controller's deferred-change interface.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using NorveVia.Kis.UI.FileAntiVirus.Services;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.FileAntivirus;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv;
using NorveVia.Platform.UI.Settings.ViewModel.Extensions;
using NorveVia.Platform.UI.Settings.ViewModel.Performance;
using NorveVia.Platform.UI.Settings.ViewModel.ProductAgnostic;
using NorveVia.Platform.UI.Settings.ViewModel.Protection.FileAntivirus;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Core.Visuals.LockableExtensions;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Configurable;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.FileAntivirus
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.Settings;
    using CompoundFilesScanMode = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ContextScan.CompoundFilesScanMode;
    using DateTimeConverter = NorveVia.Platform.NativeInterop.DateTimeConverter;

    public class FileAntivirusAdvancedSettingsViewModel : LazyBasePolicyViewModel
    {
        /// <summary>
        /// Every dependency except productType must be non-null; the Guard calls reject null before
        /// any field is assigned.
        /// </summary>
        public FileAntivirusAdvancedSettingsViewModel(ProductType productType, 
                                                      IViewNavigator viewNavigator, 
                                                      IFileAntiVirusViewLauncher fileAntiVirusViewLauncher,
                                                      ISettings< Settings > fileAvSettings,
                                                      Func<ISettings<Settings>, FileAntivirusCompoundSettingsViewModel> compoundSettingsViewModelFactory,
                                                      IDefferedChangesViewModel deferredChangesViewModel)
        {
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(fileAntiVirusViewLauncher);
            Guard.ArgumentIsNotNull(fileAvSettings);
            Guard.ArgumentIsNotNull(compoundSettingsViewModelFactory);
            Guard.ArgumentIsNotNull(deferredChangesViewModel);

            ProductType = productType;
            _fileAntivirusSettingsController = fileAvSettings;
            // The handler marshals the refresh through InUiAsync, so a Changed event raised on
            // another thread updates the snapshot and the bindings through the UI dispatch path.
            _fileAntivirusSettingsController.Changed += (o, e) => InUiAsync( UpdateSettings);
            // Loads the snapshot before the commands and the child view model are created, so
            // every getter has a non-null _fileAntivirusSettings from the start instead of waiting
            // for the first Changed event.
            UpdateSettings();

            ChangeProtectionScope = new DelegateCommand(() =>
            {
                // Each invocation opens a new committable transaction and passes it to the
                // scan-scope view together with the shared deferred-changes view model, so that
                // view edits the transaction rather than this view model's snapshot.
                var settings = _fileAntivirusSettingsController.BeginCommitableTransaction();
                fileAntiVirusViewLauncher.ShowFileAntivirusScanScope(settings, deferredChangesViewModel);
            });

            ShowExclusionsCommand = new DelegateCommand(() => viewNavigator.ShowThreatsAndExclusionsSettings());

            ShowFileAvPauseSettingsCommand = new DelegateCommand(() =>
            {
                var settings = _fileAntivirusSettingsController.BeginCommitableTransaction();
                fileAntiVirusViewLauncher.ShowFileAntiVirusPauseSettings(settings, deferredChangesViewModel);
            });

            // The child view model is built from the same settings controller, so compound-file
            // edits there and the archive properties here work on one source.
            FileAvCompoundSettingsViewModel = compoundSettingsViewModelFactory.Invoke(fileAvSettings);
        }

        public ProductType ProductType { get; }

        public FileAntivirusCompoundSettingsViewModel FileAvCompoundSettingsViewModel { get; }

        /// <summary>
        /// Combines two conditions: scheduled pause enabled, and a non-empty application list. For
        /// example, IsPauseTimeEnabled false with ApplicationsCount 2 fails the first two checks
        /// and returns PauseAtApplicationStartup. False with a count of 0 reaches DontPause.
        /// </summary>
        public FileAntivirusPauseSettingsState FileAntivirusPauseSettingsState
        {
            get
            {
                if (IsPauseTimeEnabled && ApplicationsCount != 0)
                {
                    return FileAntivirusPauseSettingsState.PauseAtTimePeriodAndApplicationStartup;
                }

                if (IsPauseTimeEnabled && ApplicationsCount == 0)
                {
                    return FileAntivirusPauseSettingsState.PauseAtTimePeriod;
                }

                if (!IsPauseTimeEnabled && ApplicationsCount != 0)
                {
                    return FileAntivirusPauseSettingsState.PauseAtApplicationStartup;
                }

                return FileAntivirusPauseSettingsState.DontPause;
            }
        }

        public bool IsPauseTimeEnabled => _fileAntivirusSettings.SleepMode.Schedule.Enabled.Value;

        /// <summary>
        /// The stored schedule bound is cast to uint before DateTimeConverter.DateTimeFrom turns it
        /// into a DateTime; ToTime does the same for the end bound. Neither has a setter, and both
        /// are refreshed by RaiseAllPropertiesChanged.
        /// </summary>
        public DateTime FromTime => DateTimeConverter.DateTimeFrom((uint) _fileAntivirusSettings.SleepMode.Schedule.From.Value);

        public DateTime ToTime => DateTimeConverter.DateTimeFrom((uint) _fileAntivirusSettings.SleepMode.Schedule.To.Value);

        public bool ExcludeOpenFromContainerTrustedLayer
        {
            get => _fileAntivirusSettings.ExcludeOpenFromContainerTrustedLayer.Value;
            // Unlike most setters here, this one raises no PropertyChanged itself, so the binding
            // re-reads the value only on the next UpdateSettings.
            // TerminateContainerForUncurableObjects behaves the same way.
            set => _fileAntivirusSettingsController.Apply(s => s.ExcludeOpenFromContainerTrustedLayer.Value = value, _fileAntivirusSettings);
        }

        public bool TerminateContainerForUncurableObjects
        {
            get => _fileAntivirusSettings.TerminateContainerForUncurableObjects.Value;
            set => _fileAntivirusSettingsController.Apply(s => s.TerminateContainerForUncurableObjects.Value = value, _fileAntivirusSettings);
        }

        /// <summary>
        /// Counts the entries in the sleep-mode application list; a count of 0 is what
        /// FileAntivirusPauseSettingsState treats as no application-startup pause.
        /// </summary>
        public uint ApplicationsCount => (uint) _fileAntivirusSettings.SleepMode.Apps.Apps.Value.Count;

        /// <summary>
        /// Set only in CollectLockedProperties, as the inverse of the scan filter's Mandatory flag.
        /// It is announced there explicitly because it is not in the locked-property list.
        /// </summary>
        public bool CanChangeFileTypes { get; private set; }

        // ReSharper disable once UnusedAutoPropertyAccessor.Global
        public bool IsUseICheckerVisible { get; protected set; } = true;

        public ScanFileTypes FileTypes
        {
            // Derived from the snapshot by GetScanFileTypes rather than read from a single field,
            // and written back through SetScanFileTypes inside the Apply mutation.
            get => _fileAntivirusSettings.GetScanFileTypes();
            set
            {
                Trace.TraceInformation($"FileAv: FileTypes = {value}");
                _fileAntivirusSettingsController.Apply(s => s.SetScanFileTypes(value), _fileAntivirusSettings);
                RaisePropertyChanged(nameof(FileTypes));
            }
        }

        public bool CanChangeScanMode { get; private set; }

        public ScanMode ScanMode
        {
            get => _fileAntivirusSettings.GetScanMode();
            set
            {
                Trace.TraceInformation($"FileAv: ScanMode = {value}");
                // SetScanMode also receives the controller's original settings, so the new mode is
                // set on the edited copy s with those original settings available to it.
                _fileAntivirusSettingsController.Apply(s => s.SetScanMode(value, _fileAntivirusSettingsController.GetOriginalSettings()), _fileAntivirusSettings);
                RaisePropertyChanged(nameof(ScanMode));
            }
        }

        [Enable( "UseISwift" )]
        public bool UseISwift
        {
            get => _fileAntivirusSettings.UseISwift.Value;
            set
            {
                Trace.TraceInformation($"FileAv: UseISwift = {value}");
                _fileAntivirusSettingsController.Apply(s => s.UseISwift.Value = value, _fileAntivirusSettings);
                RaisePropertyChanged(nameof(UseISwift));
            }
        }

        [Enable( "UseIChecker" )]
        public bool UseIChecker
        {
            get => _fileAntivirusSettings.UseIChecker.Value;
            set
            {
                Trace.TraceInformation($"FileAv: UseIChecker = {value}");
                _fileAntivirusSettingsController.Apply(s => s.UseIChecker.Value = value, _fileAntivirusSettings);
                RaisePropertyChanged(nameof(UseIChecker));
            }
        }

        [Enable("UseHeuristicAnalysis")]
        public bool UseHeuristicAnalysis
        {
            // Heuristics count as on for any level other than Disabled. Turning them on restores
            // HeuristicOnlyLevel, which keeps the chosen level while HeuristicLevel is Disabled.
            // For example, with HeuristicOnlyLevel at level L, unchecking sets HeuristicLevel to
            // Disabled, and checking again sets it back to L.
            get => _fileAntivirusSettings.HeuristicLevel.Value != HeuristicLevel.Disabled;
            set
            {
                Trace.TraceInformation($"FileAv: UseHeuristicAnalysis = {value}: {_fileAntivirusSettings.GetHeuristicLevelString()}");
                _fileAntivirusSettingsController.Apply(
                    s => s.HeuristicLevel.Value = value ? _fileAntivirusSettings.HeuristicOnlyLevel.Value : HeuristicLevel.Disabled, _fileAntivirusSettings);
                RaisePropertyChanged(nameof(UseHeuristicAnalysis));
            }
        }

        public HeuristicLevel HeuristicAnalysisLevel
        {
            // Reads HeuristicOnlyLevel, so the chosen level stays visible even while heuristics
            // are switched off.
            get => _fileAntivirusSettings.HeuristicOnlyLevel.Value;
            set
            {
                Trace.TraceInformation($"HeuristicAnalysisLevel = {value}: {_fileAntivirusSettings.GetHeuristicLevelString()}");
                // Two separate Apply calls store the value in both fields. HeuristicLevel makes
                // the level active now, and HeuristicOnlyLevel keeps it for UseHeuristicAnalysis
                // to restore later. Picking any level other than Disabled while heuristics are off
                // therefore switches them back on.
                _fileAntivirusSettingsController.Apply(s => s.HeuristicLevel.Value = value, _fileAntivirusSettings);
                _fileAntivirusSettingsController.Apply(s => s.HeuristicOnlyLevel.Value = value, _fileAntivirusSettings);
                RaisePropertyChanged(nameof(HeuristicAnalysisLevel));
            }
        }

        [Enable( "ScanOnlyNewAndChangedFiles" )]
        public bool ScanOnlyNewAndChangedFiles
        {
            // Inverted mapping: the option reads true when ScanUnchangedObjects is false, and the
            // setter stores the negation.
            get => !_fileAntivirusSettings.ScanUnchangedObjects.Value;
            set
            {
                Trace.TraceInformation($"FileAv: ScanObjects.Settings.ScanUnchangedObjectsSettings.Enabled = {value}");
                _fileAntivirusSettingsController.Apply(s => s.ScanUnchangedObjects.Value = !value, _fileAntivirusSettings);
                RaisePropertyChanged(nameof(ScanOnlyNewAndChangedFiles));
            }
        }

        [Enable( "ScanArchives" )]
        public bool ScanArchives
        {
            // Checked whenever the ordinary-archive mode is anything other than Disabled. Checking
            // it maps true to ExtractAndScan, so a different non-Disabled mode set through
            // ScanArchivesMode is replaced when the box is toggled.
            get => _fileAntivirusSettings.CompoundFilesSettings.OrdinaryArchivesScanMode.Value !=
                   CompoundFilesScanMode.Disabled;
            set
            {
                Trace.TraceInformation($"FileAv: ScanArchives = {value}");
                // Going through ScanArchivesMode applies the change and raises that property's
                // notification before ScanArchives raises its own. The installation and office
                // archive setters below follow the same pattern.
                ScanArchivesMode = value ? CompoundFilesScanMode.ExtractAndScan : CompoundFilesScanMode.Disabled;
                RaisePropertyChanged(nameof(ScanArchives));
            }
        }

        [Enable( "ScanSfxArchived" )]
        public bool ScanSfxArchived
        {
            get => _fileAntivirusSettings.CompoundFilesSettings.InstallationPackagesScanMode.Value !=
                   CompoundFilesScanMode.Disabled;
            set
            {
                Trace.TraceInformation($"FileAv: ScanSfxArchives = {value}");
                ScanInstallationArchivesMode = value ? CompoundFilesScanMode.ExtractAndScan : CompoundFilesScanMode.Disabled;
                RaisePropertyChanged(nameof(ScanSfxArchived));
            }
        }

        [Enable( "ScanOfficeArchives" )]
        public bool ScanOfficeArchives
        {
            get => _fileAntivirusSettings.CompoundFilesSettings.OfficeArchivesScanMode.Value !=
                   CompoundFilesScanMode.Disabled;
            set
            {
                Trace.TraceInformation($"FileAv: ScanOfficeArchives = {value}");
                ScanOfficeArchivesMode = value ? CompoundFilesScanMode.ExtractAndScan : CompoundFilesScanMode.Disabled;
                RaisePropertyChanged(nameof(ScanOfficeArchives));
            }
        }

        [Enable( "IsEmailScanningEnabled" )]
        public bool IsEmailScanningEnabled
        {
            get => _fileAntivirusSettings.CompoundFilesSettings.ScanEmailFormats.Value;
            set
            {
                // Returns early when the value is unchanged, so a no-op set produces no trace, no
                // Apply call and no notification.
                if (_fileAntivirusSettings.CompoundFilesSettings.ScanEmailFormats.Value == value)
                {
                    return;
                }

                Trace.TraceInformation($"FileAv: IsEmailScanningEnabled = {value}");
                // Writes the value into the cached snapshot first and then applies the same
                // mutation through the controller, so the getter returns the new value at once
                // without waiting for a refresh.
                _fileAntivirusSettings.CompoundFilesSettings.ScanEmailFormats.Value = value;
                _fileAntivirusSettingsController.Apply(
                    s => s.CompoundFilesSettings.ScanEmailFormats.Value = value,
                    _fileAntivirusSettings);
                RaisePropertyChanged(nameof(IsEmailScanningEnabled));
            }
        }

        /// <summary>
        /// The three mode properties carry the full CompoundFilesScanMode, while the boolean
        /// properties above only distinguish Disabled from any other mode.
        /// </summary>
        public CompoundFilesScanMode ScanArchivesMode
        {
            get => _fileAntivirusSettings.CompoundFilesSettings.OrdinaryArchivesScanMode.Value;
            set
            {
                Trace.TraceInformation($"FileAv: ScanArchivesMode = {value}");
                _fileAntivirusSettingsController.Apply(
                    s => s.CompoundFilesSettings.OrdinaryArchivesScanMode.Value = value,
                    _fileAntivirusSettings);
                RaisePropertyChanged(nameof(ScanArchivesMode));
            }
        }

        public CompoundFilesScanMode ScanInstallationArchivesMode
        {
            get => _fileAntivirusSettings.CompoundFilesSettings.InstallationPackagesScanMode.Value;
            set
            {
                Trace.TraceInformation($"FileAv: ScanInstallationArchivesMode = {value}");
                _fileAntivirusSettingsController.Apply(
                    s => s.CompoundFilesSettings.InstallationPackagesScanMode.Value = value,
                    _fileAntivirusSettings);
                RaisePropertyChanged(nameof(ScanInstallationArchivesMode));
            }
        }

        public CompoundFilesScanMode ScanOfficeArchivesMode
        {
            get => _fileAntivirusSettings.CompoundFilesSettings.OfficeArchivesScanMode.Value;
            set
            {
                Trace.TraceInformation($"FileAv: ScanOfficeArchivesMode = {value}");
                _fileAntivirusSettingsController.Apply(
                    s => s.CompoundFilesSettings.OfficeArchivesScanMode.Value = value,
                    _fileAntivirusSettings);
                RaisePropertyChanged(nameof(ScanOfficeArchivesMode));
            }
        }

        public ICommand ChangeProtectionScope { get; }

        public ICommand ShowExclusionsCommand { get; }

        public ICommand ShowFileAvPauseSettingsCommand { get; }

        /// <summary>
        /// The controller is cast through ICompatibilityLayerSettings&lt;Settings&gt; to
        /// IDeferredChanges. If the injected instance does not implement these interfaces, the cast
        /// throws InvalidCastException; RevertChanges uses the same cast.
        /// </summary>
        public void ApplyChanges()
        {
            Trace.TraceInformation("Apply file antivirus settings changes");
            ((IDeferredChanges)(ICompatibilityLayerSettings< Settings >)_fileAntivirusSettingsController).ApplyChanges();
        }

        public void RevertChanges()
        {
            Trace.TraceInformation("Revert file antivirus settings changes");
            ((IDeferredChanges)(ICompatibilityLayerSettings< Settings >)_fileAntivirusSettingsController).RevertChanges();
        }

        private void UpdateSettings()
        {
            // Replaces the snapshot as a whole, then raises change notifications for every
            // property so the bindings re-read it. Lock state is updated last because
            // CollectLockedProperties reads the Mandatory flags from the snapshot, which must
            // already be current.
            _fileAntivirusSettings = _fileAntivirusSettingsController.GetSettings();
            RaiseAllPropertiesChanged();
            
            UpdateLockedProperties();
        }

        /// <summary>
        /// Adds the name of each boolean property whose backing setting is Mandatory. FileTypes and
        /// ScanMode are handled through the CanChange flags instead. The heuristics lock follows
        /// HeuristicLevel alone and is filed under UseHeuristicAnalysis, so HeuristicAnalysisLevel
        /// is never added to the list.
        /// </summary>
        protected override void CollectLockedProperties(List< string > lockedProperties)
        {
            CanChangeFileTypes = !_fileAntivirusSettings.ScanFilter.Mandatory;
            CanChangeScanMode = !_fileAntivirusSettings.ScanMode.Mandatory;
            
            RaisePropertyChanged( nameof( CanChangeFileTypes ) );
            RaisePropertyChanged( nameof( CanChangeScanMode ) );

            if( _fileAntivirusSettings.UseISwift.Mandatory )
            {
                lockedProperties.Add( nameof( UseISwift ) );
            }

            if( _fileAntivirusSettings.UseIChecker.Mandatory )
            {
                lockedProperties.Add( nameof( UseIChecker ) );
            }

            if( _fileAntivirusSettings.HeuristicLevel.Mandatory )
            {
                lockedProperties.Add( nameof( UseHeuristicAnalysis ) );
            }

            if( _fileAntivirusSettings.ScanUnchangedObjects.Mandatory)
            {
                lockedProperties.Add( nameof( ScanOnlyNewAndChangedFiles ) );
            }

            if( _fileAntivirusSettings.CompoundFilesSettings.OrdinaryArchivesScanMode.Mandatory )
            {
                lockedProperties.Add( nameof( ScanArchives ) );
            }

            if( _fileAntivirusSettings.CompoundFilesSettings.InstallationPackagesScanMode.Mandatory )
            {
                lockedProperties.Add( nameof( ScanSfxArchived ) );
            }

            if( _fileAntivirusSettings.CompoundFilesSettings.OfficeArchivesScanMode.Mandatory )
            {
                lockedProperties.Add( nameof( ScanOfficeArchives ) );
            }

            // The two container options can be locked only when ProductType.IsKes() returns true;
            // for other product types they are never added, whatever their Mandatory flags.
            if (ProductType.IsKes())
            {
                if (_fileAntivirusSettings.ExcludeOpenFromContainerTrustedLayer.Mandatory)
                {
                    lockedProperties.Add(nameof(ExcludeOpenFromContainerTrustedLayer));
                }

                if (_fileAntivirusSettings.TerminateContainerForUncurableObjects.Mandatory)
                {
                    lockedProperties.Add(nameof(TerminateContainerForUncurableObjects));
                }
            }
        }

        /// <summary>
        /// A single static tracer shared by all instances, under the "Settings" component name used
        /// by every trace call in this class.
        /// </summary>
        private static readonly ComponentTracer Trace = ComponentTracer.Get( "Settings" );

        /// <summary>
        /// The current snapshot read by every getter. Only UpdateSettings replaces it, and only the
        /// IsEmailScanningEnabled setter writes into it directly.
        /// </summary>
        private Settings _fileAntivirusSettings;

        /// <summary>
        /// Source of snapshots, Changed events, transactions and deferred apply and revert;
        /// assigned once in the constructor.
        /// </summary>
        private readonly ISettings< Settings > _fileAntivirusSettingsController;
    }
}
