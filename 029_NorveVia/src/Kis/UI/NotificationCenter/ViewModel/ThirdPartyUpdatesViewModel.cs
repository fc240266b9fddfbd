/*
 * Summarizes third-party update data for a problem notification. It copies the critical-fix and
 * update counts and classifies them into an UpdatesType.
 */
using System.Collections.Generic;

using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public sealed class ThirdPartyUpdatesViewModel : ProblemNotificationViewModel
    {
        public ThirdPartyUpdatesViewModel(NotificationId id, NotificationSeverity severity, IList<NotificationCommand> commands, ThirdPartyUpdatesData data)
            : base(id, severity, commands)
        {
            Guard.ArgumentIsNotNull(data, null, nameof(data));

            CriticalFixCount = data.NumberOfCriticalFixes;
            UpdatesCount = data.NumberOfUpdates;

            // Examples: 0 critical and 3 updates gives OnlyUpdates, 2 and 0 gives
            // OnlySecurityFixes, 2 and 3 gives Both.
            if (CriticalFixCount == 0)
            {
                // If both counts were zero the notification would be empty, so with no critical
                // fixes the assertion requires at least one update.
                Guard.Assert(UpdatesCount > 0, @"UpdatesCount > 0");
                UpdatesType = UpdatesType.OnlyUpdates;
                return;
            }

            // Reached only with at least one critical fix, so the result is Both or
            // OnlySecurityFixes and never OnlyUpdates.
            UpdatesType = UpdatesCount > 0 ? UpdatesType.Both : UpdatesType.OnlySecurityFixes;
        }

        public UpdatesType UpdatesType { get; private set; }

        public uint CriticalFixCount { get; private set; }

        public uint UpdatesCount { get; private set; }
    }
}
