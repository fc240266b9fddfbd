/*
 * Returns TaskConfigurationEvents objects from the task manager namespace, either for one named
 * profile through SubscribeOnTaskEvents or through Subscribe, which takes no argument.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x4dd6eb1d)]
    public interface ITaskConfigurationEventsSubscription : IUnknownInterface, IDisposable
    {
        TaskConfigurationEvents SubscribeOnTaskEvents(string profileName);
        TaskConfigurationEvents Subscribe();
    }
}
