/*
 * Gives the license-ok notification its own view model type with no extra members; id, severity
 * and commands are handled by the base class.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel;

public sealed class LicenseOkNotificationViewModel : ProblemNotificationViewModel
{
    public LicenseOkNotificationViewModel(NotificationId id, NotificationSeverity severity, IList<NorveVia.Kis.UI.NotificationCenter.Service.NotificationCommand> commands)
        : base(id, severity, commands)
    {
    }
}
