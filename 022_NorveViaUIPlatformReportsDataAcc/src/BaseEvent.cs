/*
 * Represents report events identified by Id alone: ordering, equality and hashing all compare Id
 * only, so events sharing an Id but differing in severity, table or timestamp count as equal.
 * Event adds a task event id and passes its other values to the protected base constructor, while
 * the parameterless constructors leave every property at its default.
 */
using System;


namespace NorveVia.UI.Platform.Reports.DataAccess
{
    public class BaseEvent : IComparable<BaseEvent>, IEquatable<BaseEvent>
    {
        public long Id { get; }

        public Severity Severity { get; }

        public long TableId { get; }

        public DateTime Timestamp { get; }

        public int CompareTo(BaseEvent other)
        {
            // A null other sorts after this event, because -1 is returned.
            if (other == null)
                return -1;

            return Id.CompareTo(other.Id);
        }

        protected BaseEvent(Severity severity, long tableId, long id, DateTime timestamp)
        {
            Severity = severity;
            TableId = tableId;
            Id = id;
            Timestamp = timestamp;
        }

        public BaseEvent() { }

        public bool Equals(BaseEvent other)
        {
            if (other == null)
                return false;

            return Id == other.Id;
        }

        public override bool Equals(object other) => Equals(other as BaseEvent);
        public override int GetHashCode() => Id.GetHashCode();
    }

    public abstract class Event : BaseEvent
    {
        public long TaskEvent_Id { get; }

        protected Event(long taskEventId, DateTime timestamp, long id, long tableId, Severity severity)
            : base(severity, tableId, id, timestamp)
        {
            TaskEvent_Id = taskEventId;
        }

        protected Event() { }
    }
}
