/*
 * Builds an immutable snapshot from a native rollback action record, with the action time
 * converted to local time and the numeric action and object-type codes cast to the report enums.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Reports.Model.Threats
{
    public class RollbackEvent
    {
        public RollbackEvent(RollbackActionInfo action)
        {
            // Rejects a null record before any of its members are read.
            Guard.ArgumentIsNotNull(action, nameof(action));
            Time = action.ActionTime.ToLocalTimeSafe();
            // Direct enum casts accept any code, so a code with no named member is stored as an
            // unnamed enum value.
            Action = (RollbackAction)action.ActionType;
            ObjectType = (RollbackObjectType)action.Type;
            ObjectName = action.SourceObject.Name;
            ObjectPath = action.SourceObject.Path;
        }

        public DateTime Time { get; private set; }
        public RollbackAction Action { get; private set; }
        public RollbackObjectType ObjectType { get; private set; }
        public string ObjectName { get; private set; }
        public string ObjectPath { get; private set; }
    }
}
