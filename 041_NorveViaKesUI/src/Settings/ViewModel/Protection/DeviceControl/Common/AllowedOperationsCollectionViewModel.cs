/*
 * Wraps a list of allowed device operations as a checkable collection for one device type, each
 * item pairing a deep copy of an operation with the schedule that settings resolves from its
 * ScheduleId. Collection changes, check-state changes and per-item Enabled changes are turned into
 * property notifications for the two derived values, so bound views re-read the enabled schedule
 * names and the default-schedule flag.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Common
{
    #region using

    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;

    using NorveVia.Kes.UI.DeviceControl.SettingsExtensions;
    using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
    using NorveVia.UI.Common.Eka;
    using NorveVia.UI.Framework.Guards;

    #endregion
    public sealed class AllowedOperationsCollectionViewModel : CheckableItemsCollection<ScheduledAllowedOperationsViewModel>
    {
        internal AllowedOperationsCollectionViewModel
        (
            IList<AllowedOperations> allowedOperations,
            Settings settings,
            DeviceType deviceType
        ) : base(
            Guard.EnsureArgumentIsNotNull(allowedOperations, null, nameof(allowedOperations))
                .Select(o => new ScheduledAllowedOperationsViewModel(
                    o.DeepCopy(),
                    settings.GetSchedule(o.ScheduleId)))
        )
        {
            Guard.ArgumentIsNotNull(settings, null, nameof(settings));
            DeviceType = deviceType;
        }

        public DeviceType DeviceType { get; }
        /// <summary>
        /// Recomputed on every read in Items order; with one item enabled under schedule "Work" and
        /// another disabled under "Night", the result is ["Work"].
        /// </summary>
        public string[] EnabledScheduleNames => Items
            .Where(operation => operation.Enabled)
            .Select(operation => operation.ScheduleName)
            .ToArray();

        /// <summary>
        /// True only when some item is both the default schedule and checked; a check-state change
        /// raises its notification below.
        /// </summary>
        public bool IsDefaultScheduleSelected => Items.Any(item => item.IsDefaultSchedule && item.IsChecked);

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);
            RaisePropertyChanged(nameof(EnabledScheduleNames));
        }

        protected override void OnCheckedStateChanged()
        {
            RaisePropertyChanged(nameof(IsDefaultScheduleSelected));
        }

        /// <summary>
        /// Adding or removing items already notifies through OnCollectionChanged; this covers an
        /// existing item toggling Enabled, which changes the names list without changing the
        /// collection.
        /// </summary>
        protected override void OnItemPropertyChanged(ScheduledAllowedOperationsViewModel item, PropertyChangedEventArgs e)
        {
            base.OnItemPropertyChanged(item, e);
            if (e.PropertyName == nameof(item.Enabled))
            {
                RaisePropertyChanged(nameof(EnabledScheduleNames));
            }
        }
    }

}
