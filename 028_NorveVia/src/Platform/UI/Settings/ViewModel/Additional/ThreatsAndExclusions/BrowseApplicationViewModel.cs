/*
 * Builds a grouped tree of applications off the UI thread and publishes it to bindings once it is
 * ready. The constructor installs an empty tree and then starts the load on the CPU-count-limited
 * task factory. The background step builds the tree from GetApplicationList, then hands the result
 * to InUiAsync at Loaded priority, which swaps in the tree before setting IsLoaded. A faulted load
 * is not swallowed: its exception is rethrown inside an InUiAsync delegate. SelectedItem is a
 * plain bindable selection.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Common.Threading;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;

namespace NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions
{
    public partial class BrowseApplicationViewModel : BaseViewModel
      {
          #region fields

          private object _selectedItem;
          private readonly IApplicationInfoProvider _applicationInfoProvider;
          private readonly IProcessInfoProvider _processInfoProvider;
          private readonly TaskFactory _taskFactory;
          private bool _isLoaded;
          private GroupedApplicationTree _applicationTree;
          /// <summary>
          /// Static, so every instance writes to the same "TrustedApplications" trace category.
          /// </summary>
          private static readonly ComponentTracer Tracer = ComponentTracer.Get("TrustedApplications");

          #endregion


          public BrowseApplicationViewModel(IApplicationInfoProvider applicationInfoProvider, IProcessInfoProvider processInfoProvider, CpuCountLimitedConcurrencyTaskFactory taskFactory)
          {
              Guard.ArgumentIsNotNull(applicationInfoProvider, null, "applicationInfoProvider");
              Guard.ArgumentIsNotNull(processInfoProvider, null, "processInfoProvider");
              Guard.ArgumentIsNotNull(taskFactory, null, "taskFactory");

              _applicationInfoProvider = applicationInfoProvider;
              _processInfoProvider = processInfoProvider;
              _taskFactory = taskFactory;

              // An empty tree is set first so ApplicationTree is never null for bindings while the
              // background load runs. LoadApplicationTree only schedules the work and returns at
              // once.
              ApplicationTree = new GroupedApplicationTree(Enumerable.Empty<ApplicationInfo>());
              LoadApplicationTree();
          }

          #region public properties

          public GroupedApplicationTree ApplicationTree
          {
              get
              {
                  return _applicationTree;
              }
              private set
              {
                  _applicationTree = value;
                  RaisePropertyChanged("ApplicationTree");
              }
          }

          public bool IsLoaded
          {
              get
              {
                  return _isLoaded;
              }
              private set
              {
                  _isLoaded = value;
                  RaisePropertyChanged("IsLoaded");
              }
          }

          public object SelectedItem
          {
              get
              {
                  return _selectedItem;
              }
              set
              {
                  // Assigning the item that is already selected raises no PropertyChanged.
                  if (Equals(value, _selectedItem)) return;
                  _selectedItem = value;
                  RaisePropertyChanged("SelectedItem");
              }
          }

          #endregion

          #region private methods

          private void LoadApplicationTree()
          {
              var task = _taskFactory.StartNew(DoStartNewAction);
              // This continuation runs only when the load task faults; on success nothing else
              // observes the task.
              task.ContinueWith(t => ThrowException(t), TaskContinuationOptions.OnlyOnFaulted);
          }

          private void DoStartNewAction()
          {
              var applicationTree = new GroupedApplicationTree(GetApplicationList());
              Tracer.TraceInformation("BrowseApplicationViewModel: waiting for delegate to set IsLoaded");
              // The tree and IsLoaded are set in one delegate, tree first, so anything reacting to
              // IsLoaded becoming true already sees the loaded tree rather than the empty
              // placeholder.
              InUiAsync(() =>
              {
                  ApplicationTree = applicationTree;
                  Tracer.TraceInformation("BrowseApplicationViewModel: setting IsLoaded");
                  IsLoaded = true;
              }, DispatcherPriority.Loaded);
          }

          private void ThrowException(Task t)
          {
              // For an OnlyOnFaulted continuation, t.Exception is the AggregateException that
              // wraps the load failure. Throwing it inside InUiAsync moves the failure out of the
              // task into the delegate run there.
              Guard.ArgumentIsNotNull(t.Exception, null, "t.Exception");
              InUiAsync(() =>
              {
                  // ReSharper disable once PossibleNullReferenceException
                  throw t.Exception;
              });
          }
          #endregion
      }
}
