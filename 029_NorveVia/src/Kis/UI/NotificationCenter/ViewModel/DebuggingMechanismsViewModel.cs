/*
 * Gives debugging-mechanism notifications their own view model type with no extra members; id,
 * severity and commands are handled entirely by the base class.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel;

public sealed class DebuggingMechanismsViewModel : ProblemNotificationViewModel
{
    public DebuggingMechanismsViewModel(NotificationId id, NotificationSeverity severity, IList<NorveVia.Kis.UI.NotificationCenter.Service.NotificationCommand> commands)
        : base(id, severity, commands)
    {
    }
}
