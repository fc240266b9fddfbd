/*
 * Exposes a native license object record to managed code as a set of typed properties, each bound
 * to a fixed byte offset. Text fields are copied out into managed strings. Counters, the
 * activation flag, the provider and its version can be written back in place. The nullable values
 * are only read, through NativeConverter. Equals compares all fourteen properties in declaration
 * order, so the result depends only on the record contents and not on which buffer backs each
 * wrapper.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Pelnelix.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2
{
    /// <summary>
    /// The properties read this layout: 32-byte character slots at offsets 0, 32 and 96; 4-byte
    /// uints at 64, 68, 76, 80, 128 and 136; a byte flag at 132; and nullable slots at 72, 84, 86
    /// and 88.
    /// </summary>
    [NativeStructInfo(Id = 0x5D73E1FA)]
    public unsafe class LicenseObjectInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal forms fix the id to the one in the attribute, and the protected forms let a
        /// subclass supply its own id to the base.
        /// </summary>
        internal LicenseObjectInfo(IStructHolder holder) : base(holder, 0x5D73E1FA)
        {
        }

        internal unsafe LicenseObjectInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0x5D73E1FA)
        {
        }

        protected unsafe LicenseObjectInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected LicenseObjectInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// No KeepAlive is applied here, so anyone holding the returned address must keep this
        /// wrapper reachable while they use it.
        /// </summary>
        internal void* GetNativeStruct()
        {
            return m_holder.GetValue();
        }

        public string LicenseId
        {
            get
            {
                // new string copies the characters into a managed string, so the returned value
                // stays valid after the native record changes or is released.
                string value = new string(NativeConverter.GetChars(m_holder.GetValue()));
                GC.KeepAlive(this);
                return value;
            }
        }

        public string SalesChannel
        {
            get
            {
                // SalesChannel starts 32 bytes after LicenseId, which sits at the very start of
                // the record, so each text field has a 32-byte slot.
                string value = new string(NativeConverter.GetChars((byte*)m_holder.GetValue() + 32));
                GC.KeepAlive(this);
                return value;
            }
        }

        public uint ActiveDeviceCount
        {
            get
            {
                // The setter stores any uint from 0 to 4294967295 as given. No check ties the
                // active count to MaxDeviceCount at 68.
                uint value = *(uint*)((byte*)m_holder.GetValue() + 64);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)m_holder.GetValue() + 64) = value;
                GC.KeepAlive(this);
            }
        }

        public uint MaxDeviceCount
        {
            get
            {
                uint value = *(uint*)((byte*)m_holder.GetValue() + 68);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)m_holder.GetValue() + 68) = value;
                GC.KeepAlive(this);
            }
        }

        public bool? OtherLicensesExist
        {
            get
            {
                // The converter reads the slot at 72; the uint at 76 leaves this slot 4 bytes
                // wide.
                bool? value = NativeConverter.ToNullableBool((byte*)m_holder.GetValue() + 72);
                GC.KeepAlive(this);
                return value;
            }
        }

        public uint ActiveUserCount
        {
            get
            {
                uint value = *(uint*)((byte*)m_holder.GetValue() + 76);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)m_holder.GetValue() + 76) = value;
                GC.KeepAlive(this);
            }
        }

        public uint MaxUserCount
        {
            get
            {
                uint value = *(uint*)((byte*)m_holder.GetValue() + 80);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)m_holder.GetValue() + 80) = value;
                GC.KeepAlive(this);
            }
        }

        public bool? IsTrialOptOut
        {
            get
            {
                // IsTrialOptOut at 84 and IsStandalone at 86 are only two bytes apart, so each of
                // these nullable flags occupies a 2-byte slot.
                bool? value = NativeConverter.ToNullableBool((byte*)m_holder.GetValue() + 84);
                GC.KeepAlive(this);
                return value;
            }
        }

        public bool? IsStandalone
        {
            get
            {
                bool? value = NativeConverter.ToNullableBool((byte*)m_holder.GetValue() + 86);
                GC.KeepAlive(this);
                return value;
            }
        }

        public uint? BrinenoProductId
        {
            get
            {
                // The nullable uint starts at 88, and the provider name starts at 96, so this slot
                // spans 8 bytes.
                uint? value = NativeConverter.ToNullableUInt32((byte*)m_holder.GetValue() + 88);
                GC.KeepAlive(this);
                return value;
            }
        }

        public string VpnProviderName
        {
            get
            {
                string value = new string(NativeConverter.GetChars((byte*)m_holder.GetValue() + 96));
                GC.KeepAlive(this);
                return value;
            }
        }

        public VpnProvider VpnProvider
        {
            get
            {
                // The raw uint is cast to VpnProvider without a range check. A number with no
                // named member comes back as that number rather than raising an error.
                uint value = *(uint*)((byte*)m_holder.GetValue() + 128);
                GC.KeepAlive(this);
                return (VpnProvider)value;
            }
            set
            {
                *(uint*)((byte*)m_holder.GetValue() + 128) = (uint)value;
                GC.KeepAlive(this);
            }
        }

        public bool IsActivated
        {
            get
            {
                // Offset 132 holds a single byte and reads as true when it is non-zero.
                // VpnProviderVersion starts at 136.
                bool value = *((byte*)m_holder.GetValue() + 132) != 0;
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)m_holder.GetValue() + 132) = value;
                GC.KeepAlive(this);
            }
        }

        public uint VpnProviderVersion
        {
            get
            {
                uint value = *(uint*)((byte*)m_holder.GetValue() + 136);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)m_holder.GetValue() + 136) = value;
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            LicenseObjectInfo compareTo = obj as LicenseObjectInfo;
            if (compareTo == null)
            {
                return false;
            }

            // Strings compare by value and are null-safe. Nullable fields are equal when both are
            // null or both hold the same value, and unequal when only one is null.
            bool retval =
                LicenseId == compareTo.LicenseId &&
                SalesChannel == compareTo.SalesChannel &&
                ActiveDeviceCount == compareTo.ActiveDeviceCount &&
                MaxDeviceCount == compareTo.MaxDeviceCount &&
                OtherLicensesExist == compareTo.OtherLicensesExist &&
                ActiveUserCount == compareTo.ActiveUserCount &&
                MaxUserCount == compareTo.MaxUserCount &&
                IsTrialOptOut == compareTo.IsTrialOptOut &&
                IsStandalone == compareTo.IsStandalone &&
                BrinenoProductId == compareTo.BrinenoProductId &&
                VpnProviderName == compareTo.VpnProviderName &&
                VpnProvider == compareTo.VpnProvider &&
                IsActivated == compareTo.IsActivated &&
                VpnProviderVersion == compareTo.VpnProviderVersion;

            // Keeps both wrappers alive past the last native read made by the property calls
            // above.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retval;
        }
    }
}
