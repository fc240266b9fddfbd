/*
 * Provides a read-only managed view of a native record for the case where a license mode is
 * unavailable. It offers a nullable provider plus the original license and traffic modes, each
 * read by NativeConverter from a fixed offset. Equals matches Reason first and then these three
 * nullable values.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Pelnelix.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2
{
    [NativeStructInfo(Id = 0xF30C0FF2)]
    public unsafe partial class UnavailableLicenseModeInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors stamp the attribute's struct id, and the protected ones
        /// forward an id chosen by a derived type.
        /// </summary>
        internal UnavailableLicenseModeInfo(IStructHolder holder) : base(holder, 0xF30C0FF2)
        {
        }

        internal unsafe UnavailableLicenseModeInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0xF30C0FF2)
        {
        }

        protected unsafe UnavailableLicenseModeInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected UnavailableLicenseModeInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// No KeepAlive protects the returned pointer, so callers must keep this wrapper reachable
        /// while they use it.
        /// </summary>
        internal void* GetNativeStruct()
        {
            return m_holder.GetValue();
        }

        public VpnProvider? VpnProvider
        {
            get
            {
                // Reads the nullable provider at offset 4. The other nullable fields start at 12
                // and 20, so each value has an 8-byte slot.
                VpnProvider? value = NativeConverter.ToNullableVpnProvider((byte*)m_holder.GetValue() + 4);
                GC.KeepAlive(this);
                return value;
            }
        }

        public LicenseMode? OriginalLicenseMode
        {
            get
            {
                // Only converts and returns the value, so the native record stays unchanged.
                LicenseMode? value = NativeConverter.ToNullableLicenseMode((byte*)m_holder.GetValue() + 12);
                GC.KeepAlive(this);
                return value;
            }
        }

        public TrafficMode? OriginalTrafficMode
        {
            get
            {
                TrafficMode? value = NativeConverter.ToNullableTrafficMode((byte*)m_holder.GetValue() + 20);
                GC.KeepAlive(this);
                return value;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            UnavailableLicenseModeInfo compareTo = obj as UnavailableLicenseModeInfo;
            if (compareTo == null)
            {
                return false;
            }

            // Nullable enums are equal when both are empty or both hold the same member, and never
            // equal when just one is empty.
            bool retval =
                this.Reason == compareTo.Reason &&
                this.VpnProvider == compareTo.VpnProvider &&
                OriginalLicenseMode == compareTo.OriginalLicenseMode &&
                OriginalTrafficMode == compareTo.OriginalTrafficMode;

            // Both wrappers are kept reachable until every native read in the comparison has
            // completed.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retval;
        }
    }
}
