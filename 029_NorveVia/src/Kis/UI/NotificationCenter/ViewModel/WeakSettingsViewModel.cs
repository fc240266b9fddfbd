/*
 * Problem notification for a weak settings group, exposing the count read from
 * WeakSettingsGroupData at construction; the guard rejects null data before the count is read.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public class WeakSettingsViewModel : ProblemNotificationViewModel
    {
        public WeakSettingsViewModel(NotificationId id, NotificationSeverity severity, IList<NotificationCommand> commands, WeakSettingsGroupData data)
            : base(id, severity, commands)
        {
            Guard.ArgumentIsNotNull(data, nameof(data));

            WeakSettingsCount = data.WeakSettingsCount;
        }

        public uint WeakSettingsCount { get; private set; }
    }
}
