/*
 * View model for the TaskDisabledLicenseIssue notification. It has a fixed notification id and no
 * commands, and records which protection component is affected.
 */
using System.Collections.Generic;

using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public sealed class TaskDisabledLicenseIssueNotificationViewModel : CustomNotificationViewModel
    {
        /// <summary>
        /// A single empty list is shared by every instance and passed to the base as its command
        /// list.
        /// </summary>
        private static readonly IList<NotificationCommand> EmptyCommandList = new List<NotificationCommand>();

        public TaskDisabledLicenseIssueNotificationViewModel(ProtectionComponentId component, ProductType productType, NotificationSeverity severity)
            : base(productType, NotificationId.TaskDisabledLicenseIssue, severity, EmptyCommandList)
        {
            // Rejects a component value that is not a valid member of the enum before it is
            // stored.
            Guard.ArgumentIsValidEnum(component, null, nameof(component));

            Component = component;
        }

        public ProtectionComponentId Component { get; }
    }
}
