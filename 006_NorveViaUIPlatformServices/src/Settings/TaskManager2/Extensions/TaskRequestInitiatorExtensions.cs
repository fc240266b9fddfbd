using NorveVia.Platform.NativeInterop.Eka.AppCore.Common;

namespace NorveVia.UI.Platform.Services.Settings.TaskManager2.Extensions;

public static class TaskRequestInitiatorExtensions
{
    /// <summary>
    /// The initiator record that the task manager's requests carry: its type is the initiator's
    /// value (User is 1, as the tasks' own initiator).
    /// </summary>
    public static RequestInitiator ToRequestInitiator(this TaskRequestInitiator initiator) =>
        new RequestInitiator { InitiatorType = (uint)initiator };
}
