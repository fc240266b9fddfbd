/*
 * Polls the machine's drives on the interval the base monitor drives with
 * TimeId.StatisticsUpdateLinearInterval, keeping a snapshot of ready fixed and removable drives.
 * Observers registered with the base class are told to update only when the set of root
 * directories changes between polls. Each poll runs on a background task and replaces the snapshot
 * list as a whole instead of editing it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Services.Drives;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Backup.Services.Storages
{
    public sealed class DriveListWatcher : BaseEntityStateMonitor<IEntityStateObserver>
    {
        private readonly IDrivesInfoProvider _drivesInfoProvider;
        private List<IDriveInfo> _drives = new ();

        public DriveListWatcher(IDrivesInfoProvider drivesInfoProvider, ITimesProvider timesProvider)
            : base(timesProvider, TimeId.StatisticsUpdateLinearInterval)
        {
            _drivesInfoProvider = Guard.EnsureArgumentIsNotNull(drivesInfoProvider);
        }

        /// <summary>
        /// Re-filters on IsReady at read time, because a drive can stop being ready after the last
        /// poll stored it.
        /// </summary>
        public IReadOnlyCollection<IDriveInfo> Drives => _drives.Where(drive => drive.IsReady).ToList();

        protected override void UpdateAndNotifyObservers()
        {
            // Fire-and-forget: the caller does not wait, and observers are notified on the
            // background task's thread.
            _ = Task.Factory.StartNew(() =>
            {
                var drives = _drivesInfoProvider.GetDrives()
                                                .Where(info => info.IsReady && (info.DriveType == DriveType.Fixed || info.DriveType == DriveType.Removable))
                                                .OrderBy(info => info.Name)
                                                .ToList();
                // Drives count as equal when their root directories match, so changes to other
                // drive properties between polls trigger no notification.
                if (!drives.SequenceEqual(_drives, new DriveInfoEqualityComparer()))
                {
                    Tracer.TraceInformation($"The list of devices has been changed. Old drives: {_drives.Select(d => d.Name).Dump()}, New drives: {drives.Select(d => d.Name).Dump()}.");
                    _drives = drives;
                    RegisteredObservers.Keys.ForEach(observer => observer.UpdateState());
                }
            });
        }

        private sealed class DriveInfoEqualityComparer : IEqualityComparer<IDriveInfo>
        {
            public bool Equals(IDriveInfo x, IDriveInfo y)
            {
                return DirectoryNameComparer.Instance.Equals(x?.RootDirectory, y?.RootDirectory);
            }

            public int GetHashCode(IDriveInfo obj)
            {
                return obj?.RootDirectory.GetHashCode() ?? 0;
            }
        }
    }
}
