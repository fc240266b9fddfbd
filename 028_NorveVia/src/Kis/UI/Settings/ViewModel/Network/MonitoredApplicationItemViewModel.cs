using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Settings.ViewModel.Network
{
    /// <summary>
    /// One row of the monitored applications list: an executable's path and its description. A new
    /// row starts enabled, as the domain exclusion rows do.
    /// </summary>
    public sealed class MonitoredApplicationItemViewModel : SwitchableAndCheckableListItemBase
    {
        private string _imagePath = string.Empty;
        private string _description = string.Empty;

        public MonitoredApplicationItemViewModel()
        {
            Enabled = true;
        }

        public string ImagePath
        {
            get => _imagePath;
            set => SetProperty(ref _imagePath, value ?? string.Empty);
        }

        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value ?? string.Empty);
        }

        public override bool IsValid() => !string.IsNullOrWhiteSpace(_imagePath);

        public IncludeSettings ToIncludeSettings() =>
            new IncludeSettings
            {
                Enabled = Enabled,
                ImagePath = ImagePath.Trim(),
                Description = Description,
            };

        public void FromIncludeSettings(IncludeSettings settings)
        {
            Guard.ArgumentIsNotNull(settings);

            ImagePath = settings.ImagePath;
            Description = settings.Description;
            Enabled = settings.Enabled;
        }
    }
}
