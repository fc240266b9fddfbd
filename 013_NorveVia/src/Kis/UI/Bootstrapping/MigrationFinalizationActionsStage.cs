/*
 * Finishes migration start-up on the UI thread. It shows the main window and navigates its inner
 * region to the migrating page. At idle priority it then shows the window and signals a named
 * system event so another process learns the migration window is visible.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using NorveVia.Kis.UI.Migration.View;
using NorveVia.Kis.UI.Migration.ViewModel;
using NorveVia.UI.Common.IoC;
using NorveVia.Kis.UI.MainWindow.View;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.Extensions.Exceptions;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Threading.Executing;
using Prism.Regions;
using NorveVia.Kis.UI.Bootstrapping;

namespace NorveVia.Kis.UI.Bootstrapping
{
    public sealed class MigrationFinalizationActionsStage : FinalizationActionsStageBase
    {
      private static readonly ComponentTracer Trace = ComponentTracer.Get("Bootstrapping");

      protected override void RunAfterSteps(IUnityContainer container)
      {
      	// Registered here so the navigation below can build the page with its view model.
      	container.RegisterViewAndViewModelFactory<MigratingPage, MigratingPageViewModel>();
      	
      	// Assigned inside the first UI call and read by the second. The second call relies on the
      	// first having run.
      	AppMainWindowContainer mainWindowContainer = null; 
        Executers.InUiSync(
                  () => {
                          var currentWindow = Application.Current.MainWindow;
                          // The cast throws InvalidCastException if the application's main window
                          // is not an AppMainWindowContainer.
                          mainWindowContainer = (AppMainWindowContainer)currentWindow;
                          mainWindowContainer.Show();

                          var regionManager = container.Resolve<IRegionManager>();
                          // The region name matches the one given to BackNavigationService during
                          // WPF app initialization.
                          var region = regionManager.Regions["InnerMainWindowRegion"];
                          region.SmartNavigate<MigratingPage>();
                        });

        // ApplicationIdle priority delays ShowWindow until the dispatcher has processed
        // higher-priority work.
        Executers.InUiSync(() => mainWindowContainer.ShowWindow(), priority: System.Windows.Threading.DispatcherPriority.ApplicationIdle);
        NotifyWindowShown(container);
      }

      private void NotifyWindowShown(IUnityContainer container)
      {
        // Also runs at ApplicationIdle priority, so the event is signalled only after work queued
        // at higher priority.
        Executers.InUiSync(
          () =>
          {
            var migrationStartupParameters = container.Resolve<MigrationShellStartupParameters>();
            var eventName = migrationStartupParameters.MigrationWindowShownEventName;
            Trace.TraceInformation($"Notify migration window is shown, event: {eventName}");

            try
            {
              // OpenExisting opens an event created elsewhere and throws
              // WaitHandleCannotBeOpenedException if no event with that name exists.
              using (var eventHandler = System.Threading.EventWaitHandle.OpenExisting(eventName))
              {
                eventHandler.Set();
                Trace.TraceInformation($"Event {eventName} was raised");
              }
            }
            catch (Exception ex)
            {
              // Missing events get an extra hint in the trace; any failure is traced and
              // suppressed, so start-up continues.
              var messageSuffix = ex is WaitHandleCannotBeOpenedException
                                    ? $" Seems that old gui process is restarted already"
                                    : string.Empty;

              ex.TraceExceptionSuppressed($"Get exception during opening event {eventName}." + messageSuffix);
            }
          }, 
          priority: System.Windows.Threading.DispatcherPriority.ApplicationIdle);
      }
    }
}
