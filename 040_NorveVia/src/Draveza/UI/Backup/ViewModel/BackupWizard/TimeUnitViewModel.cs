/*
 * One option in the history time-unit list, either days or weeks. Each option keeps a copy of the
 * provider's TimeInterval and refreshes it from PropertyChanged while activated. ToString yields
 * the enum name, which the task settings statistics use as the unit text.
 */
using System.ComponentModel;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Guards;

using NorveVia.Kis.UI.Backup.ViewModel.BackupWizard;
namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard
{
    public sealed class TimeUnitViewModel : BaseViewModel, IActivationAware
    {
        public TimeUnitViewModel(HistoryTimeUnit value, ITimeIntervalProvider taskSettingsViewModel)
        {
            _timeIntervalProvider = Guard.EnsureArgumentIsNotNull(taskSettingsViewModel);
            Value = value;
        }

        public int TimeInterval { get; private set; }
        public HistoryTimeUnit Value { get; }
        /// <summary>
        /// Subscribes, then pulls the current value at once, because changes made while the option
        /// was inactive were not heard. Deactivate has to be called to drop the subscription, since
        /// the provider's event keeps a reference to this handler.
        /// </summary>
        public void Activate()
        {
            _timeIntervalProvider.PropertyChanged += OnPropertyChanged;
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

        private void Subscribe(ITimeIntervalProvider taskSettingsViewModel)
        {
            taskSettingsViewModel.PropertyChanged += WeakEventHandler.Wrap<PropertyChangedEventHandler>(
                OnPropertyChanged,
                eventHandler => taskSettingsViewModel.PropertyChanged -= eventHandler);
        }

        /// <summary>
        /// Ignores every property except TimeInterval, and takes the new value from the provider
        /// rather than from the event arguments.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ITimeIntervalProvider.TimeInterval))
            {
                TimeInterval = _timeIntervalProvider.TimeInterval;
                RaisePropertyChanged(nameof(TimeInterval));
            }
        }

        private readonly ITimeIntervalProvider _timeIntervalProvider;
    }
}
