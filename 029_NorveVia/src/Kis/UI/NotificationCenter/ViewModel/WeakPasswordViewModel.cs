/*
 * Problem notification for a weak account password. It exposes when the password was last set,
 * taken from the problem data.
 */
using System.Collections.Generic;

using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public sealed class WeakPasswordViewModel : ProblemNotificationViewModel
    {
        public WeakPasswordViewModel(NotificationId id, NotificationSeverity severity, IList<NotificationCommand> commands, AccountPasswordProblemData data)
            : base(id, severity, commands)
        {
            Guard.ArgumentIsNotNull(data, null, nameof(data));
            
            // Converted once at construction with ToLocalTimeSafe, and not refreshed afterwards.
            PasswordCreatedTime = data.LastPasswordSetDate.ToLocalTimeSafe();
        }

        public System.DateTime PasswordCreatedTime { get; }
    }
}
