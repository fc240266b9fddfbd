/*
 * Keeps the current list of ready fixed and removable drives and raises DiskListChanged when that
 * list changes. A timer created through TimerFactory.CreateOnTp is started in the constructor and
 * calls UpdateDrivesList. That method builds a sorted list and compares it by root path with the
 * stored one. Only when they differ does it replace the stored list and post the event through
 * Executers.InUiAsync.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Framework.Guards;
using NorveVia.Pure.RestoreTool.Common.Drives;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Pure.RestoreTool.Services;

public sealed class DriveListWatcher
{
    private readonly IDrivesInfoProvider _drivesInfoProvider;
    private readonly ITimer _updateDriveListTimer;

    /// <summary>
    /// Starting with an empty handler lets the event be invoked without a null check when nobody
    /// has subscribed.
    /// </summary>
    public event EventHandler DiskListChanged = (_, _) => { };

    /// <summary>
    /// The list is replaced as a whole and never changed in place, so a Drives enumeration in
    /// progress keeps reading the list it started on.
    /// </summary>
    private List<IDriveInfo> _drives = [];

    public DriveListWatcher(IDrivesInfoProvider drivesInfoProvider)
    {
        _drivesInfoProvider = drivesInfoProvider.EnsureArgumentIsNotNull();
        _updateDriveListTimer = TimerFactory.CreateOnTp(UpdateDrivesList);
        _updateDriveListTimer.Start();
    }

    /// <summary>
    /// IsReady is checked again here because a drive can stop being ready between timer ticks.
    /// </summary>
    public IEnumerable<IDriveInfo> Drives => _drives.Where(drive => drive.IsReady);

    private void UpdateDrivesList()
    {
        var newList = _drivesInfoProvider.GetDrives()
            .Where(info => info.IsReady && (info.DriveType == DriveType.Fixed || info.DriveType == DriveType.Removable))
            .OrderBy(info => info.Name)
            .ToList();

        if (!newList.SequenceEqual(_drives, new DriveInfoEqualityComparer()))
        {
            _drives = newList;
            Executers.InUiAsync(() => this.DiskListChanged(this, EventArgs.Empty));
        }
    }

    private class DriveInfoEqualityComparer : IEqualityComparer<IDriveInfo>
    {
        public bool Equals(IDriveInfo? x, IDriveInfo? y)
        {
            // Root paths are compared ignoring case, so "c:\" and "C:\" count as the same drive.
            return string.Equals(x!.RootDirectory.FullName, y!.RootDirectory.FullName, StringComparison.InvariantCultureIgnoreCase);
        }

        public int GetHashCode(IDriveInfo obj) => obj.RootDirectory.FullName.GetHashCode();
    }
}
