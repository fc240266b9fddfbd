/*
 * A problem notification for one threat, built either from a Threat or from the notification
 * centre's ThreatData. The Threat form goes through a private constructor. That constructor checks
 * the raw status, cuts untreatable threats down to the exclusion command and marks them
 * untreatable. The ThreatData form takes its values from the payload and asks the active threats
 * provider for the object path. In both forms the path is read lazily through ThreatPath.
 * IsProcessing can change after construction; each set logs the change and raises a property
 * change.
 */
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.KisAntimalware.TemporaryWhiteList.ThreatsHelper;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Enums.Antimalware;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Threats;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public sealed class ThreatsNotificationViewModel : BaseThreatsNotificationViewModel, IThreatsNotificationViewModel, INotifyPropertyChanged
    {
        #region Private members
        private bool _isProcessing;
        /// <summary>
        /// In the Threat form it wraps the object name captured at construction; in the ThreatData
        /// form it asks the provider on the first read and keeps that result.
        /// </summary>
        private readonly Lazy<string> _objectName;
        /// <summary>
        /// Assigned only by the ThreatData constructor and stays null in the Threat form.
        /// </summary>
        private readonly ActiveThreatsProvider _threatsProvider;
        #endregion Private members

        #region Properties
        public string ThreatName { get; } 
        public ulong ThreatId { get; }
        public string Hash { get; }
        public DateTime TimeStamp { get; }
        public bool IsCryptoJackingThreat { get; }

        public bool IsProcessing
        {
            get => _isProcessing;
            // Logs old and new values with the thread id and raises the change on every set, even
            // when the value is the same. The log line reads ThreatPath, so in the ThreatData form
            // the first set triggers the provider lookup.
            set
            {
                Trace.TraceInformation($"ThreatsNotification: {nameof(ThreatId)} = {ThreatId} {ThreatPath} {nameof(IsProcessing)} = {_isProcessing}->{value} ThreadId = {Thread.CurrentThread.ManagedThreadId}");
                _isProcessing = value;
                RaisePropertyChanged(nameof(IsProcessing));
            }
        }

        public string ThreatPath => _objectName.Value;
        /// <summary>
        /// Only the private constructor sets this; in the ThreatData form it stays false.
        /// </summary>
        public bool IsUntreatable { get; }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// The chained arguments are computed from the threat before this body runs. The raw status
        /// is validated in GetThreatStatus, and also inside GetThreatActions, which filters the
        /// commands.
        /// </summary>
        public ThreatsNotificationViewModel(Threat threat, IList<NotificationCommand> actions)
            : this(
            threat.ThreatID,
            threat.StatusChangeTime,
            GetNotification(threat),
            GetSeverity(threat),
            GetThreatActions(actions, threat.Status),
            GetThreatStatus(threat.Status))
        {
            Guard.ArgumentIsNotNull(threat);

            Hash = threat.Hash;
            ThreatName = threat.ThreatName;
            // Assigned to the field, not the property, so construction neither logs a transition
            // nor raises a change.
            _isProcessing = threat.IsBeingProcessed;
            IsCryptoJackingThreat = IsCryptoJacking(threat);

            Trace.TraceInformation($"ThreatsNotification: Created from {nameof(Threat)}: {nameof(ThreatId)} = {threat.ThreatID}, {nameof(IsProcessing)} = {_isProcessing}");

            // Copied into a local so the lazy value keeps the name read now and does not keep the
            // threat itself.
            var objectName = threat.ObjectName;
            _objectName = new (() => objectName);
        }

        /// <summary>
        /// The notification centre's form: the threat comes as the notification's payload, and its
        /// path is asked of the active threats when first shown.
        /// </summary>
        public ThreatsNotificationViewModel(ActiveThreatsProvider threatsProvider, NotificationId id, NotificationSeverity severity, ThreatData threat, IList<NotificationCommand> actions)
            : base(id, severity, actions)
        {
            Guard.ArgumentIsNotNull(threatsProvider);
            Guard.ArgumentIsNotNull(threat);

            _threatsProvider = threatsProvider;
            ThreatId = threat.ThreatID;
            // Both forms store the timestamp in local time.
            TimeStamp = threat.Timestamp.ToLocalTime();
            Hash = threat.Hash;
            ThreatName = threat.ThreatName;
            _isProcessing = threat.IsProcessing;
            IsCryptoJackingThreat = threat.IsCryptoJackingThreat;
            // The lookup runs on the first read of ThreatPath, not during construction.
            _objectName = new Lazy<string>(() => _threatsProvider.GetThreatObjectName(ThreatId));
        }

        /// <summary>
        /// Serves only the Threat form; both the stored timestamp and the untreatable flag are set
        /// here.
        /// </summary>
        private ThreatsNotificationViewModel(ulong threatId, DateTime timeStamp, NotificationId id, NotificationSeverity severity, IList<NotificationCommand> actions, ThreatStatus threatStatus) : base(id, severity, actions)
        {
            ThreatId = threatId;
            TimeStamp = timeStamp.ToLocalTime();
            // A status of None marks the threat untreatable, and such threats are offered only
            // AddThreatToExclusionList.
            IsUntreatable = threatStatus == ThreatStatus.None;
        }
        #endregion Constructors

        #region Private methods
        /// <summary>
        /// True when the threat's categories include the value given to the local constant.
        /// </summary>
        private bool IsCryptoJacking(Threat threat)
        {
            const uint CryptocurrencyMiningCategory = 1006;
            return threat.Categories.Contains(CryptocurrencyMiningCategory);
        }

        /// <summary>
        /// Compares the raw value against every defined ThreatStatus member; an undefined value,
        /// for example one past the last member, goes to Guard.Fail before the cast is returned.
        /// </summary>
        private static ThreatStatus GetThreatStatus(uint status)
        {
            if (!Enum.GetValues(typeof(ThreatStatus)).Cast<ThreatStatus>().Contains((ThreatStatus)status))
            {
                Guard.Fail($"Unknown value of {nameof(ThreatStatus)}: [{status}]");
            }
            return (ThreatStatus)status;
        }

        private static IList<NotificationCommand> GetThreatActions(IList<NotificationCommand> commandsList, uint threatStatus)
        {
            // For untreatable threats only the AddThreatToExclusionList command is kept. First throws
            // InvalidOperationException if the list lacks it, so callers must include that
            // command.
            return GetThreatStatus(threatStatus) != ThreatStatus.None
                    ? commandsList
                    : new List<NotificationCommand> { commandsList.First(c => c.Action == ActionId.AddThreatToExclusionList) };
        }
        #endregion Private methods

        /// <summary>
        /// Uses the "Threats" tracer category, separate from the notification centre tracer in the
        /// other view models.
        /// </summary>
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Threats");
    }
}
