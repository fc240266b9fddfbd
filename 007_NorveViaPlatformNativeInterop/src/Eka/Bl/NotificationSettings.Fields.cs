// The fields of NotificationSettings.cs that its Equals reads and its file does not hold, and the
// parameterless constructor the settings manager base makes its record with. The native layout gives
// no offsets: inferred, laid out after the notifications flag at offset 0, in the order Equals reads
// them (the sound flag one byte, the list of per-notification settings a vector at the next 8 bytes).
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class NotificationSettings
    {
        public NotificationSettings() { }

        public unsafe bool IsSoundEnabled
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { var value = *((byte*)GetNativeValue() + 1) != 0; GC.KeepAlive(this); return value; }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { *((byte*)GetNativeValue() + 1) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe IList<NotificationSetting> NotificationSettingsProperty
        {
            get { var value = new NotificationSettingList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 8)); GC.KeepAlive(this); return value; }
        }
    }
}
