/*
 * Lists ignored items and their count; an addition event passes the item, while a removal event
 * passes only its uint identifier.
 */
using NorveVia.UI.Core.Events;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.Services.PotentiallyUnwantedProgram.Common;

public interface IPupsIgnoredService<TInfo>
{
    event DataEventHandler<TInfo> IgnoredItemAdded;
    event DataEventHandler<uint> IgnoredItemRemoved;

    List<TInfo> GetIgnoredInfos();
    int GetIgnoredItemCount();
}
