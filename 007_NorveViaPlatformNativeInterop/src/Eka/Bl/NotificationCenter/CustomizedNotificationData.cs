/*
 * Wraps a native struct as an EkaStruct whose first field is a GUID exposed as ContentId, and
 * gives it value equality across ten properties, from ContentId through PromoPage.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    [NativeStructInfo(Id = 862361771u)]
    public partial class CustomizedNotificationData : EkaStruct, IUnknownStruct
    {
        internal CustomizedNotificationData(IStructHolder holder)
            : base(holder, 862361771u)
        {
        }

        internal unsafe CustomizedNotificationData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 862361771u)
        {
        }

        protected unsafe CustomizedNotificationData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected CustomizedNotificationData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.notification_center.CustomizedNotificationData* ToNativePointer()
        {
            return (bl.notification_center.CustomizedNotificationData*)GetNativeValue();
        }

        /// <summary>
        /// The guid_t at offset zero is converted by Module1.ToManagedGuid on each read; there is
        /// no setter, so ContentId can't be changed through this wrapper.
        /// </summary>
        public unsafe Guid ContentId
        {
            get
            {
                Guid result = Module1.ToManagedGuid((NativeLayouts.guid_t*)GetNativeValue());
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
            // A failed 'as' cast, meaning another type, returns null and ends in false, the same
            // as a null argument.
            CustomizedNotificationData customizedNotificationData = obj as CustomizedNotificationData;
            if (customizedNotificationData == null)
            {
                return false;
            }
            // The && chain stops at the first mismatch, so later properties are not read once one
            // differs; ContentId, a plain Guid compare, goes first, and ButtonUri, ApplicationPage
            // and PromoPage go through Equals while the other seven use ==.
            bool result = ContentId == customizedNotificationData.ContentId && DisplaySettings == customizedNotificationData.DisplaySettings && Title == customizedNotificationData.Title && Subtitle == customizedNotificationData.Subtitle && ButtonName == customizedNotificationData.ButtonName && ButtonUri.Equals(customizedNotificationData.ButtonUri) && ApplicationPage.Equals(customizedNotificationData.ApplicationPage) && IconUri == customizedNotificationData.IconUri && Priority == customizedNotificationData.Priority && PromoPage.Equals(customizedNotificationData.PromoPage);
            // Held until after the comparison so neither wrapper is collected while its native
            // data is still being read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
