/*
 * Wraps native default license-notification settings, which extend CustomizableItem with an Enable
 * flag, and compares them by value.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseNotification
{
    [NativeStructInfo(Id = 2274388624u)]
    public partial class DefaultNotificationSettings : ProductPlatform.Ipm.CustomizableItem, IUnknownStruct
    {
        internal unsafe global::ipm.license_notification.DefaultNotificationSettings* NativePointer()
        {
            return (global::ipm.license_notification.DefaultNotificationSettings*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // as yields null for an object of any other type, so such comparisons return false; a
            // subclass instance passes the cast.
            DefaultNotificationSettings other = obj as DefaultNotificationSettings;
            if (other == null)
            {
                return false;
            }
            bool result;
            // Two settings are equal only when both the inherited fields and Enable match.
            if (base.Equals(other) && Enable == other.Enable)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // KeepAlive on obj holds the other wrapper too, because its Enable was read from
            // native memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
