/*
 * Wraps one quarantined Threat for display: the constructor copies its fields into read-only
 * properties converted to view types, a selection flag tracks the user's choice, and ToThreat
 * rebuilds a Threat from the copied values. Two paths change selection: the IsSelected setter
 * notifies both PropertyChanged and OnSelectedChanged listeners, while MarkAsChecked notifies
 * PropertyChanged only.
 */
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.NativeInterop.Enums.Antimalware;
using NorveVia.Platform.NativeInterop.Enums.Avengine;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Threats;
using System;

namespace NorveVia.UI.Platform.Views.Quarantine.ViewModel
{
    public sealed class QuarantineThreatViewModel : BaseViewModel
    {
        private bool _isSelected;

        public QuarantineThreatViewModel(Threat threat)
        {
            // Rejects a null threat before any of its fields are read.
            Guard.ArgumentIsNotNull(threat, null, nameof(threat));

            ObjectName = threat.ObjectName;
            Id = threat.ThreatID;
            ThreatStatus = threat.Status.Cast<ThreatStatus>();
            Name = threat.ThreatName;
            // Held in local time for display; ToThreat converts it back with ToUniversalTime.
            StatusChangeTime = threat.StatusChangeTime.ToLocalTimeSafe(true);
            DangerLevel = (DetectDanger)threat.DangerLevel;
            CouldBeRestored = threat.CouldBeRestored;
            // ObjectName is split into parent folder and file name, and the full ObjectName is
            // also kept.
            FullPath = LongPath.GetParentPathUnchecked(threat.ObjectName);
            FileName = LongPathFile.GetFileNameUnchecked(threat.ObjectName);
            ThreatType = DetectTypeConverters.GetDetectType(threat);
        }

        public event EventHandler OnSelectedChanged;

        /// <summary>
        /// Unlike the IsSelected setter, always raises PropertyChanged, even when the value is
        /// unchanged, and never fires OnSelectedChanged.
        /// </summary>
        public void MarkAsChecked(bool isChecked)
        {
            _isSelected = isChecked;
            RaisePropertyChanged(nameof(IsSelected));
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Skips redundant notifications, so OnSelectedChanged fires only on a real change.
                if (_isSelected == value)
                    return;

                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
                OnSelectedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Enums are cast back to uint; FileName and FullPath are not stored, since ObjectName
        /// holds the whole path.
        /// </summary>
        public Threat ToThreat()
        {
            return new Threat
            {
                CouldBeRestored = CouldBeRestored,
                DangerLevel = (uint)DangerLevel,
                ObjectName = ObjectName,
                Status = (uint)ThreatStatus,
                StatusChangeTime = StatusChangeTime.ToUniversalTime(),
                ThreatID = Id,
                ThreatName = Name,
                ThreatType = (uint)ThreatType,
            };
        }

        public ulong Id { get; private set; }
        public ThreatStatus ThreatStatus { get; private set; }
        public string ObjectName { get; private set; }
        public string FileName { get; private set; }
        public string FullPath { get; private set; }
        public string Name { get; private set; }
        public DateTime StatusChangeTime { get; private set; }
        public DetectDanger DangerLevel { get; private set; }
        public bool CouldBeRestored { get; private set; }
        public DetectType ThreatType { get; private set; }
        /// <summary>
        /// Needs no change notification because ThreatStatus is set only in the constructor.
        /// </summary>
        public bool IsRolledBack => ThreatStatus == ThreatStatus.RolledBack;
    }
}
