/*
 * Groups the live connections of one process with its process and application details, as an
 * expandable row that starts expanded. UpdateConnections replaces the whole connection list, then
 * raises change notifications for the four aggregate properties. Those aggregates are not stored;
 * each read sums over Connections. Equality follows the wrapped ProcessInfoViewModel, so two rows
 * for the same unique process id compare equal.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Utils;

namespace NorveVia.Kis.UI.NetworkMonitor.ViewModel
{
    public sealed class ProcessViewModel : BaseViewModel, IExpandable
    {
        /// <summary>
        /// Readonly, so bindings to Connections keep pointing at the same collection; only its
        /// contents change.
        /// </summary>
        private readonly ObservableCollection<ConnectionViewModel> _connections = new ObservableCollection<ConnectionViewModel>();

        public ProcessViewModel(
            [NotNull] ProcessInfoViewModel processInfoViewModel,
            [NotNull] ApplicationInfoViewModel applicationInfoViewModel)
        {
            Guard.ArgumentIsNotNull(processInfoViewModel, null, "processInfoViewModel");
            Guard.ArgumentIsNotNull(applicationInfoViewModel, null, "applicationInfoViewModel");

            Process = processInfoViewModel;
            Application = applicationInfoViewModel;
            IsExpanded = true; 
        }

        public ProcessInfoViewModel Process { get; private set; }

        public ApplicationInfoViewModel Application { get; private set; }

        public ulong DownloadSpeedBytesPerSec
        {
            // Each speed is summed as long and the total is cast back to ulong: connections at 300
            // and 200 bytes/s give 500.
            get { return (ulong)Connections.Sum(c => (long)c.DownloadSpeedBytesPerSec); }
        }

        public ulong UploadSpeedBytesPerSec
        {
            get { return (ulong)Connections.Sum(c => (long)c.UploadSpeedBytesPerSec); }
        }

        public bool IsDownloading
        {
            // True when the summed download speed is above zero.
            get { return Connections.Sum(c => (long)c.DownloadSpeedBytesPerSec) > 0L; }
        }

        public bool IsUploading
        {
            get { return Connections.Sum(c => (long)c.UploadSpeedBytesPerSec) > 0L; }
        }

        public ObservableCollection<ConnectionViewModel> Connections
        {
            get { return _connections; }
        }

        public bool IsExpanded { get; set; }

        /// <summary>
        /// Clearing and refilling updates the collection itself, but the derived totals have no
        /// event of their own. They are announced explicitly, and only after the new items are in
        /// place, so listeners read totals of the new list.
        /// </summary>
        public void UpdateConnections(IEnumerable<ConnectionViewModel> connectionViewModelSeq)
        {
            Guard.ArgumentIsNotNull(connectionViewModelSeq, null, "connectionViewModelSeq");

            Connections.Clear();
            Connections.AddRange(connectionViewModelSeq);

            RaisePropertyChanged(nameof(DownloadSpeedBytesPerSec));
            RaisePropertyChanged(nameof(UploadSpeedBytesPerSec));
            RaisePropertyChanged(nameof(IsDownloading));
            RaisePropertyChanged(nameof(IsUploading));
        }

        public override bool Equals(object obj)
        {
            // Equal when both rows wrap equal ProcessInfoViewModel objects, meaning the same
            // UniqueProcessId; Application and the connections are ignored.
            return object.ReferenceEquals(this, obj) || (obj is ProcessViewModel && object.Equals(Process, ((ProcessViewModel)obj).Process));
        }

        public override int GetHashCode()
        {
            return Process.GetHashCode();
        }
    }
}
