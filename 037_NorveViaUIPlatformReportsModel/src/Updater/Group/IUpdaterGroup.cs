/*
 * Describes one update session as a report event that is also a group, adding a session id, a stop
 * stamp, size, speed, a description and a rollback flag.
 */
using NorveVia.UI.Core.Collections.ViewModels;
using NorveVia.UI.Platform.Reports.Model.Common;


namespace NorveVia.UI.Platform.Reports.Model.Updater.Group
{
  public interface IUpdaterGroup : NorveVia.UI.Platform.Reports.Model.Common.IBaseEvent, NorveVia.UI.Core.Collections.ViewModels.IGroup
  {
    int SessionId { get; }

    long TimeStampStop { get; }

    long Size { get; }

    int Speed { get; }

    string Description { get; }

    bool IsRollback { get; }
  }
}
