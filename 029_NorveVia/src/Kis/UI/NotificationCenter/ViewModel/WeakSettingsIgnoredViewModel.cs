/*
 * Problem notification that carries the count of weak settings from WeakSettingsIgnoredData; the
 * count is copied once in the constructor, after a null check on the data.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public class WeakSettingsIgnoredViewModel : ProblemNotificationViewModel
    {
        public WeakSettingsIgnoredViewModel(NotificationId id, NotificationSeverity severity, IList<NotificationCommand> commands, WeakSettingsIgnoredData data)
            : base(id, severity, commands)
        {
            Guard.ArgumentIsNotNull(data, nameof(data));

            WeakSettingsCount = data.WeakSettingsCount;
        }

        public uint WeakSettingsCount { get; private set; }
    }
}
