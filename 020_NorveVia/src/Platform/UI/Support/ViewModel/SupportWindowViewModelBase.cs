using System;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Platform.UI.Support.ViewModel
{
    /// <summary>
    /// Support window presentation model shared by the products: shows the settings-saved notice
    /// for saves aimed at the support window, as the main window container does for its own.
    /// </summary>
    public abstract class SupportWindowViewModelBase : BaseViewModel, IActivationAware
    {
        /// <summary>
        /// The timeout for the <see cref="SettingsSavedRequest"/> request.
        /// </summary>
        private const TimeId SettingsSavedTimeId = TimeId.SettingsSavedNotificationTimeout;

        private readonly ITimesProvider _timesProvider;

        protected SupportWindowViewModelBase(ITimesProvider timesProvider, ISettingsSavedNotifier settingsSavedNotifier)
        {
            Guard.ArgumentIsNotNull(timesProvider, nameof(timesProvider));
            Guard.ArgumentIsNotNull(settingsSavedNotifier, nameof(settingsSavedNotifier));

            _timesProvider = timesProvider;
            settingsSavedNotifier.SubscribeWeakly(OnSettingsSaved);
        }

        /// <summary>
        /// Gets settings saved request.
        /// </summary>
        public InteractionRequest SettingsSavedRequest { get; } = new InteractionRequest();

        /// <summary>
        /// Gets the timeout for the <see cref="SettingsSavedRequest"/> request.
        /// </summary>
        public TimeSpan SettingsSavedRequestTimeout => _timesProvider.GetTimeSpan(SettingsSavedTimeId);

        public void Activate()
        {
            _timesProvider.TimeChanged += OnTimesProviderTimeChanged;
        }

        public void Deactivate()
        {
            _timesProvider.TimeChanged -= OnTimesProviderTimeChanged;
        }

        private void OnTimesProviderTimeChanged(TimeId timeId)
        {
            if (timeId == SettingsSavedTimeId)
            {
                RaisePropertyChanged(nameof(SettingsSavedRequestTimeout));
            }
        }

        private void OnSettingsSaved(SettingsSavedNotificationTarget target)
        {
            // Saves aimed at the main window are shown there.
            if (target != SettingsSavedNotificationTarget.SupportWindow)
            {
                return;
            }

            InUiAsync(() => SettingsSavedRequest.Raise(this));
        }
    }
}
