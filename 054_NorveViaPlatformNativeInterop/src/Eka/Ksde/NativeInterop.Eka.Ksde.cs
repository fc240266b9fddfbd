/*
 * Wraps native VPN and account event records as managed classes. Each class reads fields directly
 * from the memory that its IStructHolder exposes through m_holder.GetValue(). Every class passes
 * the same number to its base constructors as it declares in its NativeStructInfo Id, so the
 * holder and the type tag agree. The protected constructors let a derived type supply its own id
 * instead. String properties copy native text into new managed strings, flags are read at fixed
 * byte offsets, and each Equals override compares those copies field by field, calling
 * GC.KeepAlive so the wrappers stay reachable until the native reads end.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.UI.Core;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka.Base;
using NorveVia.UI.Framework.Eka.Callback;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Threading;
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    /// <summary>
    ///  Returned when Dns connection with vpn server is failed
    /// </summary>
    [NativeStructInfo(Id = 3350037273u)]
    public class VpnConnectionDnsErrorEventData : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Binds to a holder that already owns a native record and tags it with this type's id,
        /// 3350037273. The internal constructors are how other interop code in this assembly builds
        /// the wrapper.
        /// </summary>
        internal VpnConnectionDnsErrorEventData(IStructHolder holder)
            : base(holder, 3350037273u)
        {
        }
        /// <summary>
        /// Views the record at pointer inside memory held by owner, rather than a record of its
        /// own, and tags it with this type's id.
        /// </summary>
        internal unsafe VpnConnectionDnsErrorEventData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3350037273u)
        {
        } 
        /// <summary>
        /// Lets a derived type reuse this record layout under its own id instead of 3350037273.
        /// </summary>
        protected unsafe VpnConnectionDnsErrorEventData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected VpnConnectionDnsErrorEventData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        /// <summary>
        /// No field of the record is read, so any two instances compare equal. The is test also
        /// accepts derived types, and only null or an unrelated type gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is VpnConnectionDnsErrorEventData))
            {
                return false;
            }
            // Keeps both objects reachable up to this point, following the same pattern as the
            // Equals overrides that do read native fields.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return true;
        }
        /// <summary>
        /// Exposes the raw typed pointer to other interop code. It points into memory owned by
        /// m_holder, so it is usable only while that holder keeps the record alive.
        /// </summary>
        internal unsafe ksde.VpnConnectionDnsErrorEventData* v()
        {
            return (ksde.VpnConnectionDnsErrorEventData*)m_holder.GetValue();
        }
    }
    /// <summary>
    ///  Vpn connection has established
    /// </summary>
    [NativeStructInfo(Id = 3906759289u)]
    public class VpnConnectionEstablishedEventData : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Reads the UTF-16 string stored at offset 0 of the record and copies it into a new
        /// managed string, so later changes to the native record do not alter the returned value.
        /// </summary>
        public unsafe string Location
        {
            get
            {
                string result = new string(NativeModule.GetU16StringData((eka.types.basic_string_char16*)m_holder.GetValue()));
                // Keeps the wrapper, and with it m_holder, reachable until the copy has finished.
                // Without this, the object could become collectable as soon as GetValue() returned
                // the pointer.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        internal VpnConnectionEstablishedEventData(IStructHolder holder)
            : base(holder, 3906759289u)
        {
        }
        internal unsafe VpnConnectionEstablishedEventData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3906759289u)
        {
        } 
        protected unsafe VpnConnectionEstablishedEventData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected VpnConnectionEstablishedEventData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            VpnConnectionEstablishedEventData vpnConnectionEstablishedEventData = obj as VpnConnectionEstablishedEventData;
            if (vpnConnectionEstablishedEventData == null)
            {
                return false;
            }
            // Equality rests on Location alone, compared with ordinal string ==. For example, two
            // separate records that both hold the same location text give true, while text that
            // differs only in case gives false.
            bool result = Location == vpnConnectionEstablishedEventData.Location;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
        internal unsafe ksde.VpnConnectionEstablishedEventData* v()
        {
            return (ksde.VpnConnectionEstablishedEventData*)m_holder.GetValue();
        }
    }
    /// <summary>
    ///  Protection disabled
    /// </summary>
    [NativeStructInfo(Id = 2036949541u)]
    public class VpnProtectionDisabledEventData : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Same layout as the established event: a UTF-16 string at offset 0, copied into a fresh
        /// managed string on each read.
        /// </summary>
        public unsafe string Location
        {
            get
            {
                string result = new string(NativeModule.GetU16StringData((eka.types.basic_string_char16*)m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        internal VpnProtectionDisabledEventData(IStructHolder holder)
            : base(holder, 2036949541u)
        {
        }
        internal unsafe VpnProtectionDisabledEventData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2036949541u)
        {
        } 
        protected unsafe VpnProtectionDisabledEventData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected VpnProtectionDisabledEventData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            VpnProtectionDisabledEventData vpnProtectionDisabledEventData = obj as VpnProtectionDisabledEventData;
            if (vpnProtectionDisabledEventData == null)
            {
                return false;
            }
            // Two protection-disabled events are equal exactly when their Location strings match
            // ordinally.
            bool result = Location == vpnProtectionDisabledEventData.Location;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
        internal unsafe ksde.VpnProtectionDisabledEventData* v()
        {
            return (ksde.VpnProtectionDisabledEventData*)m_holder.GetValue();
        }
    }
    /// <summary>
    /// Wraps a record that holds a wide string at offset 0 and a one-byte flag at offset 32, tagged
    /// with id 75215075.
    /// </summary>
    [NativeStructInfo(Id = 75215075u)]
    public class UnsecureWifiDetectedButDailyLimitReachedEventData : EkaStruct, IUnknownStruct
    {
        public unsafe string NetworkName
        {
            get
            {
                // Reads the name through the wchar string helper rather than the char16 helper
                // used for Location fields, because this record stores it as basic_string_wchar.
                string result = new string(NativeModule.GetWideStringData((eka.types.basic_string_wchar*)m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe bool IsBuyRenewLicenseAllowed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Treats any non-zero byte at offset 32 as true, so a native value of 2 still
                // reads as true rather than being taken as an unexpected bool bit pattern.
                bool result = *(byte*)((nint)m_holder.GetValue() + 32L) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((nint)m_holder.GetValue() + 32L) = value;
                // The setter stores a C# bool straight into that byte, so setting true and reading
                // back gives true through the non-zero test in the getter.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        internal UnsecureWifiDetectedButDailyLimitReachedEventData(IStructHolder holder)
            : base(holder, 75215075u)
        {
        }
        internal unsafe UnsecureWifiDetectedButDailyLimitReachedEventData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 75215075u)
        {
        } 
        protected unsafe UnsecureWifiDetectedButDailyLimitReachedEventData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected UnsecureWifiDetectedButDailyLimitReachedEventData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            UnsecureWifiDetectedButDailyLimitReachedEventData unsecureWifiDetectedButDailyLimitReachedEventData = obj as UnsecureWifiDetectedButDailyLimitReachedEventData;
            if (unsecureWifiDetectedButDailyLimitReachedEventData == null)
            {
                return false;
            }
            bool result;
            // The name is compared first, and the flags are read only when the names match. For
            // example, the same name with flags true and false still gives false.
            if (NetworkName == unsecureWifiDetectedButDailyLimitReachedEventData.NetworkName)
            {
                bool isBuyRenewLicenseAllowed = IsBuyRenewLicenseAllowed;
                bool isBuyRenewLicenseAllowed2 = unsecureWifiDetectedButDailyLimitReachedEventData.IsBuyRenewLicenseAllowed;
                result = isBuyRenewLicenseAllowed == isBuyRenewLicenseAllowed2;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
        internal unsafe ksde.UnsecureWifiDetectedButDailyLimitReachedEventData* v()
        {
            return (ksde.UnsecureWifiDetectedButDailyLimitReachedEventData*)m_holder.GetValue();
        }
    }
    /// <summary>
    ///  Current connection failed by some reason.
    /// </summary>
    [NativeStructInfo(Id = 3857086719u)]
    public class VpnConnectionUnavailableEventData : EkaStruct, IUnknownStruct
    {
        /// <summary>
        ///  Network name to be used in notification
        /// </summary>
        public unsafe string NetworkName
        {
            get
            {
                // Copies the wide string at offset 0 of the record into a new managed string on
                // every read.
                string result = new string(NativeModule.GetWideStringData((eka.types.basic_string_wchar*)m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        internal VpnConnectionUnavailableEventData(IStructHolder holder)
            : base(holder, 3857086719u)
        {
        }
        internal unsafe VpnConnectionUnavailableEventData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3857086719u)
        {
        } 
        protected unsafe VpnConnectionUnavailableEventData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected VpnConnectionUnavailableEventData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            VpnConnectionUnavailableEventData vpnConnectionUnavailableEventData = obj as VpnConnectionUnavailableEventData;
            if (vpnConnectionUnavailableEventData == null)
            {
                return false;
            }
            // Equality depends only on NetworkName, compared ordinally with string ==.
            bool result = NetworkName == vpnConnectionUnavailableEventData.NetworkName;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
        internal unsafe ksde.VpnConnectionUnavailableEventData* v()
        {
            return (ksde.VpnConnectionUnavailableEventData*)m_holder.GetValue();
        }
    }
    /// <summary>
    ///  Internet connection suspend event
    /// </summary>
    [NativeStructInfo(Id = 752655561u)]
    public class InternetTrafficSuspendedEventData : EkaStruct, IUnknownStruct
    {
        internal InternetTrafficSuspendedEventData(IStructHolder holder)
            : base(holder, 752655561u)
        {
        }
        internal unsafe InternetTrafficSuspendedEventData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 752655561u)
        {
        } 
        protected unsafe InternetTrafficSuspendedEventData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected InternetTrafficSuspendedEventData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // No field is read, so any two instances of this type or a derived type are equal, and
            // only null or an unrelated type gives false.
            if (!(obj is InternetTrafficSuspendedEventData))
            {
                return false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return true;
        }
        internal unsafe ksde.InternetTrafficSuspendedEventData* v()
        {
            return (ksde.InternetTrafficSuspendedEventData*)m_holder.GetValue();
        }
    }
    /// <summary>
    ///  VPN reconnect event
    /// </summary>
    [NativeStructInfo(Id = 283915341u)]
    public partial class VpnReconnectingStartedEventData : EkaStruct, IUnknownStruct
    {
        internal VpnReconnectingStartedEventData(IStructHolder holder)
            : base(holder, 283915341u)
        {
        }
        internal unsafe VpnReconnectingStartedEventData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 283915341u)
        {
        } 
        protected unsafe VpnReconnectingStartedEventData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected VpnReconnectingStartedEventData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            VpnReconnectingStartedEventData vpnReconnectingStartedEventData = obj as VpnReconnectingStartedEventData;
            if (vpnReconnectingStartedEventData == null)
            {
                return false;
            }
            // Equality rests on Reason alone, so two reconnect events carrying the same Reason
            // value compare equal.
            bool result = Reason == vpnReconnectingStartedEventData.Reason;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
        internal unsafe ksde.VpnReconnectingStartedEventData* v()
        {
            return (ksde.VpnReconnectingStartedEventData*)m_holder.GetValue();
        }
    }
    /// <summary>
    ///  Notifications state revised to default
    /// </summary>
    [NativeStructInfo(Id = 3641099347u)]
    public class NotificationSettingsResetEventData : EkaStruct, IUnknownStruct
    {
        internal NotificationSettingsResetEventData(IStructHolder holder)
            : base(holder, 3641099347u)
        {
        }
        internal unsafe NotificationSettingsResetEventData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3641099347u)
        {
        } 
        protected unsafe NotificationSettingsResetEventData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected NotificationSettingsResetEventData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // No field is read: any two instances compare equal, and only null or an unrelated
            // type gives false.
            if (!(obj is NotificationSettingsResetEventData))
            {
                return false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return true;
        }
        internal unsafe ksde.NotificationSettingsResetEventData* v()
        {
            return (ksde.NotificationSettingsResetEventData*)m_holder.GetValue();
        }
    }
    /// <summary>
    ///  Unlink from BRINENO account event.
    /// </summary>
    [NativeStructInfo(Id = 1088050382u)]
    public class UnlinkFromBrinenoAccountEventData : EkaStruct, IUnknownStruct
    {
        public unsafe string Email
        {
            get
            {
                // Copies the wide string at offset 0 into a new managed string, the same way
                // NetworkName is read in the records above.
                string result = new string(NativeModule.GetWideStringData((eka.types.basic_string_wchar*)m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        internal UnlinkFromBrinenoAccountEventData(IStructHolder holder)
            : base(holder, 1088050382u)
        {
        }
        internal unsafe UnlinkFromBrinenoAccountEventData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1088050382u)
        {
        } 
        protected unsafe UnlinkFromBrinenoAccountEventData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected UnlinkFromBrinenoAccountEventData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            UnlinkFromBrinenoAccountEventData unlinkFromBrinenoAccountEventData = obj as UnlinkFromBrinenoAccountEventData;
            if (unlinkFromBrinenoAccountEventData == null)
            {
                return false;
            }
            // Equality depends only on Email, compared ordinally, so addresses that differ only in
            // letter case are unequal.
            bool result = Email == unlinkFromBrinenoAccountEventData.Email;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
        internal unsafe ksde.UnlinkFromBrinenoAccountEventData* v()
        {
            return (ksde.UnlinkFromBrinenoAccountEventData*)m_holder.GetValue();
        }
    }
}
