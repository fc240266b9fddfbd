/*
 * Item for one history time unit in the settings picker, keeping a copy of the provider's current
 * TimeInterval. Activate subscribes to the provider's PropertyChanged and copies the current value
 * right away. After that, every TimeInterval notice from the provider refreshes the copy and
 * raises it again. Deactivate removes the handler. ToString returns the enum name, and that text
 * is used in statistics.
 */
using System.ComponentModel;
using JetBrains.Annotations;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Weak;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard
{
    public sealed class TimeUnitViewModel : BaseViewModel, IActivationAware
    {
        private readonly ITimeIntervalProvider _timeIntervalProvider;

        public TimeUnitViewModel(
            HistoryTimeUnit value,
            [NotNull] ITimeIntervalProvider taskSettingsViewModel)
        {
            _timeIntervalProvider = taskSettingsViewModel.EnsureArgumentIsNotNull(nameof(taskSettingsViewModel));
            Value = value;
        }

        public int TimeInterval { get; private set; }

        public HistoryTimeUnit Value { get; }

        public void Activate()
        {
            _timeIntervalProvider.PropertyChanged += OnPropertyChanged;
            // The value is copied on activation, because changes made before subscribing raised no
            // notice here.
            TimeInterval = _timeIntervalProvider.TimeInterval;
            RaisePropertyChanged(nameof(TimeInterval));
        }

        public void Deactivate()
        {
            _timeIntervalProvider.PropertyChanged -= OnPropertyChanged;
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        private void Subscribe([NotNull] ITimeIntervalProvider taskSettingsViewModel)
        {
            taskSettingsViewModel.PropertyChanged += WeakEventHandler.Wrap(
                OnPropertyChanged,
                eventHandler => taskSettingsViewModel.PropertyChanged -= eventHandler);
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other provider properties are ignored; only the interval is mirrored.
            if (e.PropertyName == nameof(TimeInterval))
            {
                TimeInterval = _timeIntervalProvider.TimeInterval;
                RaisePropertyChanged(nameof(TimeInterval));
            }
        }
    }
}
