using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Parctrl
{
    /// <summary>
    /// A parental-control session that is still running (IRunningSessionsProvider.GetRunningSessions):
    /// its id, the user's application, when it started, how long it has run (in ticks) and its type.
    /// The code gives no struct id for it, so it is a view over a record that the native provider gives
    /// only. The native layout gives no offsets: it is inferred from the callers, fields in the order
    /// the code reads them; a native text takes 32 bytes, times and counters 8, numbers 4.
    /// </summary>
    public class RunningSession : EkaStruct, IUnknownStruct
    {
        internal RunningSession(IStructHolder holder)
            : base(holder, 0)
        {
        }

        internal unsafe RunningSession(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0)
        {
        }

        public DateTime StartTime
        {
            get { DateTime result = NativeInteropCore.GetDateTimeProperty(m_holder, 0, 8, 0); GC.KeepAlive(this); return result; }
        }

        public string Uuid
        {
            get { string result = m_holder.GetString(8, 32, 1); GC.KeepAlive(this); return result; }
        }

        public ulong AppId
        {
            get { ulong result = m_holder.Read<ulong>(40, 8); GC.KeepAlive(this); return result; }
        }

        /// <summary>
        /// Ticks (the callers read it with TimeSpan.FromTicks).
        /// </summary>
        public long Duration
        {
            get { long result = m_holder.Read<long>(48, 8); GC.KeepAlive(this); return result; }
        }

        public SessionType SessionType
        {
            get { SessionType result = m_holder.Read<SessionType>(56, 4); GC.KeepAlive(this); return result; }
        }
    }
}
