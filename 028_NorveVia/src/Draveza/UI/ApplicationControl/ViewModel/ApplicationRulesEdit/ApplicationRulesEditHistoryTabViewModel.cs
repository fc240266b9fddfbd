/*
 * History tab of the rules editor, showing how often and when an application last started along
 * with its application-control report events. The execute statistics are copied in the
 * constructor. The event list loads on a background task from the report database and comes back
 * on the UI thread, where Reports is replaced and IsLoaded is set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using JetBrains.Annotations;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Reports.Model.ApplicationControl;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    public sealed class ApplicationRulesEditHistoryTabViewModel : BaseViewModel
    {
        public ApplicationRulesEditHistoryTabViewModel(
            [NotNull] global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.ApplicationInfo applicationInfo,
            [NotNull] global::NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade.IReportStateProvider reportStateProvider)
        {
            Guard.ArgumentIsNotNull(applicationInfo, nameof(applicationInfo));
            Guard.ArgumentIsNotNull(reportStateProvider, nameof(reportStateProvider));

            // HasExecutes is derived from the count: a count of 0 means the application never ran,
            // and any other value sets it to true.
            ExecutesCountTotal = applicationInfo.ExecuteInfo.ExecuteCount;
            HasExecutes = ExecutesCountTotal != 0;
            LastExecute = applicationInfo.ExecuteInfo.LastStartTime.ToLocalTimeSafe();
            // An empty collection keeps Reports non-null for bindings until the background load
            // replaces it.
            Reports = new ObservableCollection<AppControlEventViewModel>();

            StartReportsLoading(applicationInfo, reportStateProvider);
        }

        public bool IsLoaded { get; private set; }

        private void StartReportsLoading([NotNull] global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.ApplicationInfo applicationInfo, [NotNull] global::NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade.IReportStateProvider reportStateProvider)
        {
            // GetReportEvents runs off the UI thread. The continuation swaps in a new collection
            // instead of filling the old one, so Reports and IsLoaded both need explicit
            // notifications.
            _ = Task.Factory.StartNew(() => GetReportEvents(applicationInfo, reportStateProvider)).ContinueOnUi(t =>
              {
                  Reports = new ObservableCollection<AppControlEventViewModel>(t);
                  IsLoaded = true;

                  RaisePropertyChanged(() => Reports);
                  RaisePropertyChanged(() => IsLoaded);
              });
        }

        /// <summary>
        /// Both event kinds are looked up by the executable's path, wrapped in their own view
        /// models, merged and sorted newest first. For example, events with timestamps 5 and 9 come
        /// out as 9, then 5.
        /// </summary>
        private static List<AppControlEventViewModel> GetReportEvents([NotNull] global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.ApplicationInfo applicationInfo, [NotNull] global::NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade.IReportStateProvider reportStateProvider)
        {
            string path = string.Empty;
            _ = reportStateProvider.GetCurrentDatabasePath(out path);
            ApplicationControlProvider provider = new ApplicationControlProvider(path);

            var groupChangedEvents = provider
                .LoadGroupChangedEventsByApplicationPath(applicationInfo.ExecModuleInfo.Path)
                .Select(groupChangedEvent => new GroupChangedEventViewModel(groupChangedEvent));

            var actionProcessedEvents = provider
                .LoadActionProcessedEventsByApplicationPath(applicationInfo.ExecModuleInfo.Path)
                .Select(groupChangedEvent => new ActionProcessedEventViewModel(groupChangedEvent));

            return groupChangedEvents
                .Concat<AppControlEventViewModel>(actionProcessedEvents)
                .OrderByDescending(appControlEventViewModel => appControlEventViewModel.Timestamp)
                .ToList();
        }

        public ObservableCollection<AppControlEventViewModel> Reports { get; private set; }
        public bool HasExecutes { get; private set; }
        public DateTime LastExecute { get; private set; }
        public uint ExecutesCountTotal { get; private set; }
    }
}
