using NorveVia.Zalsalio.UI.Common.Controls.SettingsBlockControls.General.ViewModel;
using NorveVia.Zalsalio.UI.Settings.Services;
using NorveVia.Zalsalio.UI.Statistics.UI.Interfaces;
using NorveVia.Platform.NativeInterop.Eka.Zalsalio.Ipm;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System;

namespace NorveVia.Zalsalio.UI.B2C.Settings.ViewModel
{
    /// <summary>
    ///     ViewModel for the 'Always show Interactive Protection Mode (IPM)' and
    ///     'Reinforced protection for the most critical actions using IPM' settings.
    /// </summary>
    public class IpmControlViewModel : BaseViewModel
    {
        /// <summary>
        /// Cached from the client at construction and then kept in step only by this setter.
        /// </summary>
        private bool _showIpm;
        private readonly IClient _ipmClient;
        private readonly IUiStatisticsSender _uiStatisticsSender;
        private readonly Lazy<ISettingsUpdateNotifier> _settingsNotifier;

        public IpmControlViewModel(
            IUiStatisticsSender uiStatisticsSender,
            IClient ipmClient,
            Lazy<ISettingsUpdateNotifier> settingsNotifier)
        {
            _ipmClient = Guard.EnsureArgumentIsNotNull(ipmClient, nameof(ipmClient));
            _uiStatisticsSender = Guard.EnsureArgumentIsNotNull(uiStatisticsSender, nameof(uiStatisticsSender));
            _settingsNotifier = Guard.EnsureArgumentIsNotNull(settingsNotifier, nameof(settingsNotifier));

            Mode mode = default;
            // True only when the state query succeeds and the mode is forced; a failed query
            // leaves the setting shown as off.
            _showIpm = _ipmClient.GetCurrentState(ref mode) && mode == Mode.forced;
        }

        /// <summary>
        ///     Gets or sets a value indicating whether the 'Always show Interactive Protection Mode (IPM)'
        ///     and 'Reinforced protection for the most critical actions using IPM'
        ///     settings are enabled or not.
        /// </summary>
        public bool ShowIpm
        {
            get => _showIpm;
            set
            {
                // SetProperty has already stored the new value, so below _showIpm equals value and
                // !_showIpm is the previous one.
                if (!SetProperty(ref _showIpm, value))
                {
                    return;
                }

                _uiStatisticsSender.Send(
                    StatisticFieldNames.ShowIpm,
                    !_showIpm,
                    value);

                // Off maps to Mode.none, not to whatever mode was active before.
                _ipmClient.Switch(_showIpm ? Mode.forced : Mode.none);
                _settingsNotifier.Value.NotifyAboutSettingsSave();
            }
        }
    }
}
