/*
 * Resolves the restore tool's native event source from the container and subscribes one handler to
 * its restore task state change event. When a task reaches one of the states listed in the switch,
 * the handler looks up that task by profile name, shows its summary dialog and then opens the main
 * backup view. The subscribed handler is recorded in a list owned by the bootstrapper.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Pure.RestoreTool.Events;
using NorveVia.Pure.RestoreTool.Navigation;
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Pure.RestoreTool.Bootstrapping
{
  public sealed class NativeEventsListenersBootstrapper : ContainerBasedBootstrapper
  {
    /// <summary>
    /// Holds each handler that Run subscribes; this class never removes them from the event.
    /// </summary>
    private readonly IList<Delegate> _registeredHandlers = new List<Delegate>();

    public NativeEventsListenersBootstrapper(IUnityContainer container)
      : base(container)
    {
    }

    protected override void Run(IUnityContainer container)
    {
      var nativeEvents = container.Resolve<RestoreToolNativeEvents>();
      this._registeredHandlers.Add(this.HandleRestoreTaskStateChangedEvent(nativeEvents, container));
    }

    private Delegate HandleRestoreTaskStateChangedEvent(RestoreToolNativeEvents nativeEvents, IUnityContainer container)
    {
      EventHandler<PragueMessageArgs<ProfileBase>> handler = (sender, args) =>
        {
          var profile = args.Message;
          var profileState = (ProfileState)profile.state;
          // Only the Completed, Stopped and Failed states trigger the summary. Every other state is
          // ignored.
          switch (profileState)
          {
            case ProfileState.Completed:
            case ProfileState.Stopped:
            case ProfileState.Failed:
              // Services are resolved each time the event fires rather than at subscription; the
              // task is found by the profile's name.
              var runningRestoreTask = container.Resolve<RestoreTaskManager>().GetRestoreTask(profile.name);
              var viewLauncher = container.Resolve<IRestoreToolViewLauncher>();
              viewLauncher.ShowRestoreTaskSummaryDialog(runningRestoreTask);
              viewLauncher.ShowMainBackupView(true);
              break;
          }
        };
      nativeEvents.RestoreTaskStateChanged += handler;
      // Returned so Run can record the same instance that was attached.
      return handler;
    }
  }
}
