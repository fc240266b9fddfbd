/*
 * Reports no active tasks: each of the three explicit group queries returns an empty sequence.
 */
using System;
using System.Collections.Generic;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Platform.Reports.Model.Backup.Group;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Scan.Group;
using NorveVia.UI.Platform.Reports.Model.Updater.Group;

namespace NorveVia.Kart.UI.Services;

internal sealed class KartActiveTaskProvider : IActiveTaskProvider
{
    public event EventHandler ActiveTaskListChanged = EmptyDelegate.ForEventHandler();

    /// <summary>
    /// yield break ends the iterator at once, so callers get an empty sequence, never null.
    /// </summary>
    IEnumerable<IBackupGroup> IActiveTaskProvider.GetBackupGroups()
    { yield break; }

    IEnumerable<IScanGroup> IActiveTaskProvider.GetScanGroups()
    { yield break; }

    IEnumerable<IUpdaterGroup> IActiveTaskProvider.GetUpdaterGroups()
    { yield break; }
}
