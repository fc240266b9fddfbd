/*
 * Exposes a protection score to the view: total areas, configured areas and state, all read live
 * from the data object held since construction.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public sealed class ProtectionScoreEnabledNotificationViewModel : CustomizableNotificationViewModel
    {
        public ProtectionScoreEnabledNotificationViewModel(NotificationId id, ProtectionScoreData protectionScoreData, NotificationSeverity severity, IList<Service.NotificationCommand> commands, Option<CustomizedNotificationData> customizedData)
            : base(id, severity, commands, customizedData)
        {
            _protectionScoreData = Guard.EnsureArgumentIsNotNull(protectionScoreData);
            // The data must show at least one unconfigured area. For example, Total 5 with Current
            // 3 passes, but Total 5 with Current 5 fails the assertion.
            Guard.Assert(_protectionScoreData.Total > _protectionScoreData.Current);
        }

        public int TotalAreas => _protectionScoreData.Total;

        public int ConfiguredAreas => _protectionScoreData.Current;

        public ProtectionScoreState State => _protectionScoreData.State;

        private readonly ProtectionScoreData _protectionScoreData;
    }
}
