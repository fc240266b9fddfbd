/*
 * Keeps a tree of running processes for a tree-list view and refreshes it from native process
 * snapshots. UpdateAsync and UpdateOnlyFor run the process-list and runtime-info queries in the
 * CPU-limited task factory, then pass the results to Update through ContinueOnUi, so the shared
 * dictionary and observable collections change only inside that continuation. Update refreshes
 * known items in place, prunes items missing from the snapshot and adds new ones, linking each
 * under its parent when that parent is known. Every tree item is indexed in _treeItemDictionary,
 * and the view reads the top level through Roots and GetChildren.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;
using NorveVia.Kis.UI.Services.Factory;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.Helpers;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.UI.Common.Threading;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.ApplicationControl;

namespace NorveVia.Kis.UI.ApplicationControl.Model
{
    public sealed class ProcessTree : ITreeModel, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// An ended process stays in the tree, marked not running, until more than this long has
        /// passed since its TerminationTime.
        /// </summary>
        private static readonly TimeSpan IntervalToKeepTerminatedProcesses = TimeSpan.FromSeconds(3);

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("ApplicationControl");

        private readonly ApplicationInfoViewModelFactory _applicationInfoViewModelFactory;
        /// <summary>
        /// Top-level items: processes whose parent was not in the tree when they were added, plus
        /// children moved up when their parent was removed.
        /// </summary>
        private readonly ObservableCollection<ProcessActivityTreeItem> _roots = new ObservableCollection<ProcessActivityTreeItem>();
        /// <summary>
        /// Indexes every item in the tree, whether root or nested, by UniqueId. Items enter it in
        /// AddNewProcesses and leave it only in RemoveProcess.
        /// </summary>
        private readonly IDictionary<ulong, ProcessActivityTreeItem> _treeItemDictionary = new Dictionary<ulong, ProcessActivityTreeItem>();
        private readonly IProcessController _processController;
        private readonly ModuleOsPartChecker _moduleOsPartChecker;
        private readonly ApplicationManagerService _applicationManagerService;
        private readonly CpuCountLimitedConcurrencyTaskFactory _taskFactory;
        private readonly IApplicationInfoProvider _applicationInfoProvider;

        public ProcessTree(
            ApplicationManagerService applicationManagerService,
            ApplicationInfoViewModelFactory applicationInfoViewModelFactory,
            IProcessController processController,
            ModuleOsPartChecker moduleOsPartChecker,
            CpuCountLimitedConcurrencyTaskFactory taskFactory,
            IApplicationInfoProvider applicationInfoProvider)
        {
            Guard.ArgumentIsNotNull(applicationManagerService);
            Guard.ArgumentIsNotNull(applicationInfoViewModelFactory);
            Guard.ArgumentIsNotNull(processController);
            Guard.ArgumentIsNotNull(moduleOsPartChecker);
            Guard.ArgumentIsNotNull(taskFactory);
            Guard.ArgumentIsNotNull(applicationInfoProvider);
            _applicationInfoViewModelFactory = applicationInfoViewModelFactory;
            _processController = processController;
            _moduleOsPartChecker = moduleOsPartChecker;
            _applicationManagerService = applicationManagerService;
            _taskFactory = taskFactory;
            _applicationInfoProvider = applicationInfoProvider;
        }

        public System.Collections.IEnumerable Roots
        {
            get
            {
                Guard.ArgumentIsNotNull(_roots);
                return _roots;
            }
        }

        public System.Collections.IEnumerable GetChildren(object parent)
        {
            Guard.ArgumentIsNotNull(parent);
            // The cast throws for any object that is not a ProcessActivityTreeItem, so only items
            // this model produced may be passed.
            ObservableCollection<ProcessActivityTreeItem> children = ((ProcessActivityTreeItem) parent).Children;
            Guard.ArgumentIsNotNull(children);
            return children;
        }

        /// <summary>
        /// The accessors keep no handlers, so subscribers never receive notifications from this
        /// class.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add { }
            remove { }
        }

        public Option<ProcessActivityTreeItem> TryGetProcessActivityInfo(ulong uniqueId)
        {
            // Zero is rejected here; TrackLaunchChain also treats zero as "no process".
            Guard.Argument(uniqueId != 0);
            Tracer.TraceInformation($"Try get process activity info for {uniqueId}");
            ProcessActivityTreeItem result;
            if (_treeItemDictionary.TryGetValue(uniqueId, out result))
            {
                Tracer.TraceInformation($"Process {uniqueId} found");
                return Option.Some(result);
            }
            Tracer.TraceInformation($"Process {uniqueId} NOT found");
            return Option.None<ProcessActivityTreeItem>();
        }

        public Task UpdateOnlyFor(ulong uniquePid)
        {
            Tracer.TraceInformation($"Update process tree only for {uniquePid}");
            // Only the native queries run in the task factory; the tree itself is changed later,
            // in the ContinueOnUi callback.
            return _taskFactory.StartNew(() =>
            {
                Dictionary<ulong, ProcessInfo> processList = _processController.GetProcessList().ToDictionary(process => process.Id);
                // uniquePid may be missing from the snapshot, for example when the process has
                // already ended. Then no process is refreshed.
                ProcessInfo currentProcessInfo;
                bool found = processList.TryGetValue(uniquePid, out currentProcessInfo);
                List<ProcessInfo> processToUpdateList = found ? new List<ProcessInfo> { currentProcessInfo } : new List<ProcessInfo>();
                // Walks from the requested process up through its ancestors in the snapshot. For
                // example, 7 with parent 4, 4 with parent 1, and 1 its own parent gives [7, 4, 1].
                // The walk also ends when a parent id is absent from the snapshot.
                while (found && currentProcessInfo.Id != currentProcessInfo.ParentId)
                {
                    if (!processList.TryGetValue(currentProcessInfo.ParentId, out currentProcessInfo))
                    {
                        break;
                    }

                    processToUpdateList.Add(currentProcessInfo);
                }

                // Runtime info is requested only for the chain. The whole snapshot is still
                // returned so that Update judges which processes ended against every live process,
                // not just the chain. Otherwise every item outside the chain would be pruned.
                return new
                {
                    ProcessList = processToUpdateList,
                    ProcessesRtInfo = _processController.GetProcessRTInfo(processToUpdateList.ConvertAll(process => process.Id)),
                    AllProcesses = processList.Values.ToList()
                };
            }).ContinueOnUi(
                result => Update(result.ProcessList, result.ProcessesRtInfo.ProcessesInfo, result.ProcessesRtInfo.SystemSummaryInfo, result.AllProcesses));
        }

        /// <summary>
        /// The known processes from the tree's root down to uniqueId, root first; the walk up stops
        /// at an id the tree does not hold or at a process that is its own parent.
        /// </summary>
        public IEnumerable<ProcessActivityInfo> TrackLaunchChain(ulong uniqueId)
        {
            var chain = new List<ProcessActivityInfo>();
            // Insert at index 0 puts each ancestor before the items already collected. For 30 with
            // parent 20, 20 with parent 10, and 10 its own parent, the chain is [10, 20, 30].
            while (uniqueId != 0 && _treeItemDictionary.TryGetValue(uniqueId, out ProcessActivityTreeItem item))
            {
                chain.Insert(0, item);
                if (item.ParentUniqueId == uniqueId)
                {
                    break;
                }

                uniqueId = item.ParentUniqueId;
            }

            return chain;
        }

        public Task UpdateAsync()
        {
            Tracer.TraceInformation("Update process tree async");
            return _taskFactory.StartNew(() =>
            {
                // Runtime info is requested for every listed process in the same order, which
                // Update relies on when it pairs the two lists by index.
                IList<ProcessInfo> list = _processController.GetProcessList();
                return new
                {
                    ProcessList = list,
                    ProcessesRtInfo = _processController.GetProcessRTInfo(list.Select(process => process.Id).ToList())
                };
            }).ContinueOnUi(
                result => Update(result.ProcessList, result.ProcessesRtInfo.ProcessesInfo, result.ProcessesRtInfo.SystemSummaryInfo));
        }

        private void Update(
            IList<ProcessInfo> liveProcessList,
            IList<ProcessRTInfo> liveProcessRtInfoList,
            SystemPerformanceInfo systemPerformanceInfo)
        {
            // A full refresh uses the live list itself as the snapshot for detecting ended
            // processes.
            Update(liveProcessList, liveProcessRtInfoList, systemPerformanceInfo, liveProcessList);
        }

        private void Update(
            IList<ProcessInfo> liveProcessList,
            IList<ProcessRTInfo> liveProcessRtInfoList,
            SystemPerformanceInfo systemPerformanceInfo,
            IEnumerable<ProcessInfo> snapshotProcessList)
        {
            // Runtime entries are matched to processes by position, so both lists must have the
            // same length.
            Guard.Argument(liveProcessList.Count == liveProcessRtInfoList.Count);

            Dictionary<ProcessInfo, ProcessRTInfo> newProcessDictionary = new Dictionary<ProcessInfo, ProcessRTInfo>();
            for (int i = 0; i < liveProcessList.Count; i++)
            {
                ProcessInfo process = liveProcessList[i];
                ProcessActivityTreeItem existedTreeItem;
                // Known processes are updated in place so that their existing tree items and
                // positions are kept. Unknown ones are collected and added after pruning.
                if (_treeItemDictionary.TryGetValue(process.Id, out existedTreeItem))
                {
                    existedTreeItem.Update(process);
                    existedTreeItem.RuntimeInfo.Update(liveProcessRtInfoList[i], systemPerformanceInfo);
                }
                else
                {
                    newProcessDictionary.Add(process, liveProcessRtInfoList[i]);
                }
            }

            // This runs after existing items are updated and before new ones are added. Any key
            // absent from snapshotProcessList counts as ended, so the snapshot passed in decides
            // what survives.
            RemoveDeadProcesses(snapshotProcessList);

            Tracer.TraceInformation($"Process tree: new process dict contains {newProcessDictionary.Count} items");
            NewProcessDescription[] newProcesses = newProcessDictionary.Select(p =>
                {
                    Option<ApplicationInfo> applicationInfo = _applicationInfoProvider.TryGetApplicationInfo(p.Key.AppId);
                    // A missing application info becomes null, which CreateTreeItem turns into the
                    // null view model.
                    return new NewProcessDescription(p.Key, p.Value, applicationInfo.HasValue ? applicationInfo.Value : null);
                })
                .ToArray();

            AddNewProcesses(newProcesses, systemPerformanceInfo);
        }

        private void AddNewProcesses(
            IEnumerable<NewProcessDescription> newProcesses,
            SystemPerformanceInfo systemPerformanceInfo)
        {
            Tracer.TraceInformation($"Add new processes to process tree {string.Join(", ", newProcesses.Select(p => p.ProcessInfo.Info.Pid))}");

            // Picks the descriptions whose id is already a key in the dictionary, so that the
            // Except below leaves only ids that can be added without a duplicate-key exception.
            var parentProcesses = newProcesses.Join(_treeItemDictionary.Keys,
                                                    n => n.ProcessInfo.Id,
                                                    e => e,
                                                    (n, e) => n)
                                              .ToArray();
            var treeItemNewProcessesPairs = newProcesses.Except(parentProcesses)
                                                        .Select(d => CreateTreeItem(d.ProcessInfo, d.ProcessRTInfo, systemPerformanceInfo, d.ApplicationInfo))
                                                        .ToArray();

            // All new items go into the dictionary before any are linked. A new child can then
            // find a new parent in the same batch whatever the order. For example, if child C
            // comes before its parent P, C still ends up under P rather than among the roots.
            foreach (var treeItemNewProcessesPair in treeItemNewProcessesPairs)
            {
                _treeItemDictionary.Add(treeItemNewProcessesPair.UniqueId, treeItemNewProcessesPair);
            }

            foreach (var treeItemNewProcessesPair in treeItemNewProcessesPairs)
            {
                ProcessActivityTreeItem parentTreeItem;
                // A parent that is not in the dictionary, whether ended, removed or never seen,
                // makes the item a root.
                if (_treeItemDictionary.TryGetValue(treeItemNewProcessesPair.ParentUniqueId, out parentTreeItem))
                {
                    parentTreeItem.Children.Add(treeItemNewProcessesPair);
                }
                else
                {
                    _roots.Add(treeItemNewProcessesPair);
                }
            }
        }

        private ProcessActivityTreeItem CreateTreeItem(
            ProcessInfo processInfo,
            ProcessRTInfo processRtInfo,
            SystemPerformanceInfo summaryInfo,
            ApplicationInfo applicationInfo)
        {
            // Processes with no known application get the shared NullApplicationInfoViewModel
            // instead of a new view model.
            ApplicationInfoViewModel applicationViewModel = applicationInfo != null ?
                _applicationInfoViewModelFactory.CreateApplicationInfoViewModel(applicationInfo) :
                ApplicationInfoViewModel.NullApplicationInfoViewModel;

            ProcessActivityTreeItem treeItem = new ProcessActivityTreeItem(
                processInfo,
                applicationViewModel,
                _applicationManagerService,
                _moduleOsPartChecker,
                new ObservableCollection<ProcessActivityTreeItem>());
            // Runtime info is applied right away, so the item shows current figures from its first
            // appearance.
            treeItem.RuntimeInfo.Update(processRtInfo, summaryInfo);

            return treeItem;
        }

        private void RemoveDeadProcesses(IEnumerable<ProcessInfo> liveProcesses)
        {
            // Any key absent from the given process ids counts as ended. The array is built first
            // because RemoveProcess changes the dictionary during the loop.
            ProcessActivityTreeItem[] deadProcessTreeItems =
                _treeItemDictionary.Keys.Except(liveProcesses.Select(processInfo => processInfo.Id))
                                .Select(deadProcessId => _treeItemDictionary[deadProcessId]).ToArray();
            foreach (ProcessActivityTreeItem deadProcessTreeItem in deadProcessTreeItems)
            {
                deadProcessTreeItem.RuntimeInfo.IsRunning = false;

                // Items younger than the interval are kept and checked again on the next update,
                // so an ended process stays visible, marked not running, for a short while.
                if (DateTime.Now - deadProcessTreeItem.RuntimeInfo.TerminationTime > IntervalToKeepTerminatedProcesses)
                {
                    RemoveProcess(deadProcessTreeItem);
                }
            }
        }

        private void RemoveProcess(ProcessActivityTreeItem treeItem)
        {
            Tracer.TraceInformation($"Remove process {treeItem.Name} with id = {treeItem.Id}");
            ProcessActivityTreeItem parent;
            // The item is detached from wherever it hangs: from its parent's children if the
            // parent is still indexed, otherwise from the roots.
            if (_treeItemDictionary.TryGetValue(treeItem.ParentUniqueId, out parent))
            {
                parent.Children.Remove(treeItem);
            }
            else
            {
                _roots.Remove(treeItem);
            }

            // Children are promoted to roots so that they stay visible after their parent goes.
            // Their ParentUniqueId still names the removed id, and once that id leaves the
            // dictionary their own later removal goes through _roots. This holds whether a dead
            // parent or its dead child is removed first in one pass.
            foreach (ProcessActivityTreeItem childItem in treeItem.Children)
            {
                _roots.Add(childItem);
            }
            _treeItemDictionary.Remove(treeItem.UniqueId);
        }

        /// <summary>
        /// Carries one new process with its runtime info and optional application info, which is
        /// null when none is known. Because it is a struct, the Except in AddNewProcesses compares
        /// instances by their field values.
        /// </summary>
        private struct NewProcessDescription
        {
            public NewProcessDescription(ProcessInfo processInfo, ProcessRTInfo processRTInfo, ApplicationInfo applicationInfo)
            {
                ProcessInfo = processInfo;
                ProcessRTInfo = processRTInfo;
                ApplicationInfo = applicationInfo;
            }

            public ProcessInfo ProcessInfo { get; }

            public ProcessRTInfo ProcessRTInfo { get; }

            public ApplicationInfo ApplicationInfo { get; }
        }
    }
}
