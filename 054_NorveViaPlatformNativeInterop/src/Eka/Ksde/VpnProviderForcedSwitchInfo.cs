/*
 * Wraps a native ksde struct holding two embedded license structs, one for an old provider and one
 * for a new one, each exposed as a LicenseInfo wrapper. Getters return views that share this
 * object's holder and point into the embedded field, so changes made through them land in this
 * struct. Setters copy a whole native license struct from another wrapper into the field. Equals
 * compares the old license first and the new one only if the old ones match.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    [NativeStructInfo(Id = 756690453u)]
    public class VpnProviderForcedSwitchInfo : EkaStruct, IUnknownStruct
    {
        internal VpnProviderForcedSwitchInfo(IStructHolder holder) : base(holder, 756690453u)
        {
        }

        internal unsafe VpnProviderForcedSwitchInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 756690453u)
        {
        }

        protected unsafe VpnProviderForcedSwitchInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected VpnProviderForcedSwitchInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe ksde.VpnProviderForcedSwitchInfo* v()
        {
            return (ksde.VpnProviderForcedSwitchInfo*)m_holder.GetValue();
        }

        public unsafe VpnClient.LicenseV2.LicenseInfo OldProviderLicense
        {
            get
            {
                // The view is built from the field's address rather than from a copy, so it
                // reflects later writes to this struct.
                ksde.VpnProviderForcedSwitchInfo* _this = (ksde.VpnProviderForcedSwitchInfo*)m_holder.GetValue();
                VpnClient.LicenseV2.LicenseInfo result = new VpnClient.LicenseV2.LicenseInfo(m_holder, &_this->@OldProviderLicense);
                GC.KeepAlive(this);
                return result;
            }

            set
            {
                // Takes the source wrapper's native pointer and copies its LicenseInfo struct by
                // value into the field; a null value fails at the m_holder access.
                void* v_OldProviderLicense = value.m_holder.GetValue();
                ((ksde.VpnProviderForcedSwitchInfo*)m_holder.GetValue())->@OldProviderLicense = *(vpn_client.licenseV2.LicenseInfo*)v_OldProviderLicense;
                GC.KeepAlive(this);
                // Keeps the source alive until the copy is done.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe VpnClient.LicenseV2.LicenseInfo NewProviderLicense
        {
            get
            {
                // Same pattern as the old-provider getter, applied to the second embedded field.
                ksde.VpnProviderForcedSwitchInfo* _this = (ksde.VpnProviderForcedSwitchInfo*)m_holder.GetValue();
                VpnClient.LicenseV2.LicenseInfo result = new VpnClient.LicenseV2.LicenseInfo(m_holder, &_this->@NewProviderLicense);
                GC.KeepAlive(this);
                return result;
            }

            set
            {
                void* v_NewProviderLicense = value.m_holder.GetValue();
                ((ksde.VpnProviderForcedSwitchInfo*)m_holder.GetValue())->@NewProviderLicense = *(vpn_client.licenseV2.LicenseInfo*)v_NewProviderLicense;
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }
            VpnProviderForcedSwitchInfo? instance = obj as VpnProviderForcedSwitchInfo;
            if (instance == null)
            {
                return false;
            }
            // The new-provider views are built only when the old licenses are equal, so a mismatch
            // on the first field costs no further native reads.
            VpnClient.LicenseV2.LicenseInfo vOldProviderLicense = OldProviderLicense;
            bool result = false;
            if (vOldProviderLicense.Equals(instance.OldProviderLicense))
            {
                VpnClient.LicenseV2.LicenseInfo vNewProviderLicense = NewProviderLicense;
                result = vNewProviderLicense.Equals(instance.NewProviderLicense);
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

    }
}
