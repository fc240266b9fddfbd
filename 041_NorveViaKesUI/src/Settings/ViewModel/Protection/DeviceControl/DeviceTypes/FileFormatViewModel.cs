/*
 * Exposes one flag of the file-format filter in the file-operations monitoring settings as the
 * bindable Enabled property. The caller's expression chooses the flag. Reads go through Model
 * against the current settings value, and writes go through ChangeModel, which applies the change
 * inside settings.Configure.
 */
using System;
using System.Linq.Expressions;
using NorveVia.Kes.UI.DeviceControl;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings;

    public sealed class FileFormatViewModel: BindableViewModel<FileFormatFilter>
    {
        public FileFormatViewModel(IConfigurableValue<Settings> settings, FileFormat fileFormat, Expression<Func<FileFormatFilter, bool>> propertyExpression)
            : base(nameof(DeviceControl))
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));
            Guard.ArgumentIsNotNull(propertyExpression, nameof(propertyExpression));

            _settings = settings;
            FileFormat = fileFormat;
            // With f => f.Text.Value, for example, Enabled reads and writes the Text flag of the
            // filter.
            Bind(nameof(Enabled), propertyExpression);
        }

        public FileFormat FileFormat { get; }
        public bool Enabled { get => GetValue<bool>(); set => SetValue(value); }
        
        /// <summary>
        /// Read from the current settings value on each access, so the binding follows replaced
        /// settings.
        /// </summary>
        protected override FileFormatFilter Model => _settings.Value.FileOperationsMonitoringSettings.FileFormatFilter;
        protected override void ChangeModel(Action<FileFormatFilter> change) =>
            _settings.Configure(settings => change(settings.FileOperationsMonitoringSettings.FileFormatFilter));
        

        private readonly IConfigurableValue<Settings> _settings;
    }
}
