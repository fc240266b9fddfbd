using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    // The fields of the adaptive action record that its Equals and the VPN settings views read and
    // set. The native layout gives no offsets: the layout is inferred from the callers, fields in
    // the order Equals names them, after the region id (a native text of 32 bytes at 0) that
    // AdaptiveAction.cs reads itself.
    public partial class AdaptiveAction
    {
        /// <summary>
        /// A new native record, filled through the setters (the settings views copy actions so).
        /// </summary>
        public AdaptiveAction()
        {
        }

        public bool Enable
        {
            get { bool result = m_holder.GetBool(32, 1, 1); GC.KeepAlive(this); return result; }
            set { m_holder.SetBool(value, 32, 1); GC.KeepAlive(this); }
        }

        public bool PerformNotification
        {
            get { bool result = m_holder.GetBool(33, 1, 2); GC.KeepAlive(this); return result; }
            set { m_holder.SetBool(value, 33, 1); GC.KeepAlive(this); }
        }

        public ActionType Action
        {
            get { ActionType result = m_holder.Read<ActionType>(36, 4); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 36, 4); GC.KeepAlive(this); }
        }
    }
}
