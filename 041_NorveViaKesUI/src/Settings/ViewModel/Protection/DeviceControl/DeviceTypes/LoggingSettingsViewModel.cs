/*
 * Edits the file-operations logging part of the device control settings. Enable and
 * UseFileFormatFilter are bound straight to the model. Eight FileFormatViewModel items share the
 * same settings value for the per-format flags. LogOperation maps onto the Write and Remove flags.
 * Principals is a separate copy that goes back to settings only in Commit. While the view model is
 * subscribed, any settings change raises change notifications for every property, and Commit or
 * Cancel detaches that handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kes.UI.DeviceControl;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Common;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings;

    public sealed class LoggingSettingsViewModel : BindableViewModel<FileOperationsMonitoringSettings>
    {
        public LoggingSettingsViewModel(IConfigurableValue<Settings> settings)
            : base(nameof(DeviceControl))
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            _settings = settings;
            // Subscribed before the other members are built.
            SubscribeOnSettingsChanged();

            // A view model over the principal list as it is now; edits stay there until Commit
            // writes them back.
            Principals = new PrincipalsViewModel(Model.Principals.Value);
            
            InitializeBindings();
            
            FileFormats = MakeFileFormatsSequence();

            // Write true and Remove false gives Write; both true gives WriteAndDelete. Both false
            // matches no case and throws, so settings must have at least one operation on.
            _logOperation =
                Model.FileOperations.Write.Value && Model.FileOperations.Remove.Value ? LogOperation.WriteAndDelete :
                Model.FileOperations.Write.Value ? LogOperation.Write :
                Model.FileOperations.Remove.Value ? LogOperation.Delete :
                throw new UnexpectedValueException($"Unexpected value of file operations setting: Write [{Model.FileOperations.Write.Value}]; Remove [{Model.FileOperations.Remove.Value}]");
        }

        public bool IsLoggingEnabled { get => GetValue<bool>(); set => SetValue(value); }
        public bool UseFileFormatFilter { get => GetValue<bool>(); set => SetValue(value); }
        public LogOperation LogOperation
        {
            get => _logOperation;
            // The new value is stored first, so the switch below reads it; e.g. Delete writes
            // Write=false, Remove=true.
            set => SetProperty(ref _logOperation, value, () => ChangeModel(s =>
            {
                var (write, remove) = _logOperation switch
                {
                    LogOperation.WriteAndDelete => (true,  true),
                    LogOperation.Write => (true,  false),
                    LogOperation.Delete => (false, true),
                    _ => throw new UnexpectedValueException(_logOperation)
                };
                
                s.FileOperations.Write.Value = write;
                s.FileOperations.Remove.Value = remove;
            }));
        }

        public ICollection<FileFormatViewModel> FileFormats { get; }
        public PrincipalsViewModel Principals { get; }
        public ICommand SelectPrincipalsCommand { get; }
        
        protected override FileOperationsMonitoringSettings Model => MonitoringSettings;

        private FileOperationsMonitoringSettings MonitoringSettings => _settings.Value.FileOperationsMonitoringSettings;

        private void SubscribeOnSettingsChanged() => _settings.ValueChanged += OnSettingsChanged;
        private void UnsubscribeOnSettingsChanged() => _settings.ValueChanged -= OnSettingsChanged;

        /// <summary>
        /// Whatever changed, all properties are re-raised so bound values and LogOperation reread
        /// the model.
        /// </summary>
        private void OnSettingsChanged(Settings oldSettings, Settings newSettings)
        {
            RaiseAllPropertiesChanged();
        }

        private void InitializeBindings()
        {
            Bind(nameof(IsLoggingEnabled), s => s.Enable.Value);
            Bind(nameof(UseFileFormatFilter), s => s.UseFileFormatFilter.Value);
        }

        /// <summary>
        /// One entry per format, each bound to its own flag of the shared filter.
        /// </summary>
        private FileFormatViewModel[] MakeFileFormatsSequence() => new[]
        {
            new FileFormatViewModel(_settings, FileFormat.Text, f => f.Text.Value),
            new FileFormatViewModel(_settings, FileFormat.Video, f => f.Video.Value),
            new FileFormatViewModel(_settings, FileFormat.Audio, f => f.Audio.Value),
            new FileFormatViewModel(_settings, FileFormat.Images, f => f.Images.Value),
            new FileFormatViewModel(_settings, FileFormat.Executable, f => f.Executable.Value),
            new FileFormatViewModel(_settings, FileFormat.Office, f => f.Office.Value),
            new FileFormatViewModel(_settings, FileFormat.Databases, f => f.Databases.Value),
            new FileFormatViewModel(_settings, FileFormat.Archives, f => f.Archives.Value)
        };

        protected override void ChangeModel(Action<FileOperationsMonitoringSettings> change) =>
            _settings.Configure(settings => change(settings.FileOperationsMonitoringSettings));

        /// <summary>
        /// Only detaches the settings handler; nothing is written.
        /// </summary>
        public void Cancel() => UnsubscribeOnSettingsChanged();
        public void Commit()
        {
            // Detached before the principal list is rewritten below.
            UnsubscribeOnSettingsChanged();
            // Converted to native principals outside Configure, so the change lambda only swaps
            // lists.
            var principals = Principals.Principals.Select(principalVm => principalVm.ToNativePrincipal()).ToList();
            _settings.Configure(s =>
            {
                // Clear then AddRange replaces the stored list with the edited one instead of
                // merging.
                s.FileOperationsMonitoringSettings.Principals.Value.Clear();
                s.FileOperationsMonitoringSettings.Principals.Value.AddRange(principals);
            });
        }
        
        private LogOperation _logOperation;
        private readonly IConfigurableValue<Settings> _settings;
    }
}
