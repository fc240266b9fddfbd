/*
 * Wraps a native notification-center struct whose only exposed field is an unread news count,
 * stored as a uint at the start of the native memory. Reads and writes go straight through the
 * pointer from GetNativeValue, and two instances are equal when their counts match.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    [NativeStructInfo(Id = 406143951u)]
    public class IpmNewsNotificationData : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal IpmNewsNotificationData(IStructHolder holder)
            : base(holder, 406143951u)
        {
        }

        internal unsafe IpmNewsNotificationData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 406143951u)
        {
        }

        protected unsafe IpmNewsNotificationData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected IpmNewsNotificationData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.notification_center.IpmNewsNotificationData* v()
        {
            return (bl.notification_center.IpmNewsNotificationData*)GetNativeValue();
        }

        public unsafe uint UnreadNewsCount
        {
            get
            {
                // Reads the first four bytes of the native struct; a write through the setter is
                // seen by every wrapper over the same pointer.
                uint result = *(uint*)GetNativeValue();
                global::System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(uint*)GetNativeValue() = value;
                global::System.GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            bool num;
            if (!(obj is IpmNewsNotificationData ipmNewsNotificationData))
            {
                return false;
            }
            // Only the count decides equality, so two wrappers over different native structs with,
            // for example, 3 unread items each compare equal.
            if (UnreadNewsCount == ipmNewsNotificationData.UnreadNewsCount)
            {
                num = true;
            }
            else
            {
                num = false;
            }
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return num;
        }
    }
}
