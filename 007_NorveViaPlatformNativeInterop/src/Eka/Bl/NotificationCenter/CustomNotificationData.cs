/*
 * Wraps a native struct whose first field is a character buffer, exposing it read-only as
 * NotificationId, and treats two wrappers as equal when those ids match.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NativeLayouts.types;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    /// <summary>
    /// The class is not partial, so NotificationId is the only value this wrapper adds and the only
    /// one Equals uses.
    /// </summary>
    [NativeStructInfo(Id = 2822022373u)]
    public class CustomNotificationData : EkaStruct, IUnknownStruct
    {
        internal CustomNotificationData(IStructHolder holder)
            : base(holder, 2822022373u)
        {
        }

        internal unsafe CustomNotificationData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2822022373u)
        {
        }

        protected unsafe CustomNotificationData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected CustomNotificationData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.notification_center.CustomNotificationData* ToNativePointer()
        {
            return (bl.notification_center.CustomNotificationData*)GetNativeValue();
        }

        public unsafe string NotificationId
        {
            get
            {
                // The buffer at offset zero goes through Module1.ReadNativeChars and then into a
                // new managed string, so each read builds a fresh string from the current native
                // memory.
                string result = new string(Module1.ReadNativeChars((NativeCharBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            CustomNotificationData customNotificationData = obj as CustomNotificationData;
            if (customNotificationData == null)
            {
                return false;
            }
            // String == is an ordinal, case-sensitive comparison, so ids that differ only in
            // letter case are unequal.
            bool result = NotificationId == customNotificationData.NotificationId;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
