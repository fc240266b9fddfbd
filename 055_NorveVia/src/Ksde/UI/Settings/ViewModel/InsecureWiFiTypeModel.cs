/*
 * Represents one selectable Wi-Fi attribute row. A user-driven IsSelected change updates the state
 * and then invokes every subscribed callback with the row, while SetSelectedState updates and
 * notifies the view without invoking them, letting owners sync from settings without triggering
 * saves. SubscribeToSettingsChange combines callbacks into one multicast delegate and returns the
 * row for chaining.
 */
namespace NorveVia.Ksde.UI.Settings.ViewModel
{
    using System;
    using NorveVia.Platform.NativeInterop.Eka.Ksde;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;

    public sealed class InsecureWiFiTypeModel : BaseViewModel
    {
        private bool _isSelected;
        private Action<InsecureWiFiTypeModel> _settingsChangeSubscriptions;

        public InsecureWiFiTypeModel(SecurityWeakness weakness, bool isAvailable = true, bool hasTooltip = false)
        {
            Weakness = weakness;
            IsAvailable = isAvailable;
            HasTooltip = hasTooltip;
        }

        public SecurityWeakness Weakness { get; }
        public bool IsAvailable { get; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                SetSelectedState(value);
                ReportSettingsChanged();
            }
        }

        public bool HasTooltip { get; }

        public void SetSelectedState(bool isSelected)
        {
            _isSelected = isSelected;
            RaisePropertyChanged(nameof(IsSelected));
        }


        public InsecureWiFiTypeModel SubscribeToSettingsChange(Action<InsecureWiFiTypeModel> subscription)
        {
            Guard.ArgumentIsNotNull(subscription, null, nameof(subscription));

            _settingsChangeSubscriptions += subscription;
            return this;
        }

        private void ReportSettingsChanged()
        {
            // Does nothing when no callback has been subscribed.
            _settingsChangeSubscriptions?.Invoke(this);
        }
    }
}
