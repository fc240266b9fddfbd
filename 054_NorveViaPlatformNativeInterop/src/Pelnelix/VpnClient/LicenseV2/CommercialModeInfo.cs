/*
 * Gives managed code a read-only view of a native commercial-mode license record. Each property
 * reads its value straight from the native memory behind m_holder at a fixed byte offset, converts
 * it with NativeConverter, and returns a managed copy. Equals compares these values field by
 * field, so two wrappers over separate buffers with the same contents count as equal.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Pelnelix.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2
{
    [NativeStructInfo(Id = 0x759E8B15)]
    public unsafe partial class CommercialModeInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors stamp the struct id from the attribute above, and the
        /// protected ones let a derived type pass its own id.
        /// </summary>
        internal CommercialModeInfo(IStructHolder holder) : base(holder, 0x759E8B15)
        {
        }

        internal unsafe CommercialModeInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0x759E8B15)
        {
        }

        protected unsafe CommercialModeInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected CommercialModeInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal void* GetNativeStruct()
        {
            return m_holder.GetValue();
        }

        public DateTime ExpirationDate
        {
            get
            {
                // The date starts 8 bytes into the record and GracePeriodEnd follows at 16, which
                // leaves 8 bytes for each date.
                DateTime value = NativeConverter.ToDateTime((byte*)m_holder.GetValue() + 8);
                // Keeps this wrapper reachable until the read through the raw pointer has
                // finished, so the garbage collector cannot reclaim it mid-read.
                GC.KeepAlive(this);
                return value;
            }
        }

        public DateTime GracePeriodEnd
        {
            get
            {
                DateTime value = NativeConverter.ToDateTime((byte*)m_holder.GetValue() + 16);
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

            CommercialModeInfo compareTo = obj as CommercialModeInfo;
            if (compareTo == null)
            {
                return false;
            }

            // DateTime == compares ticks only, so two dates that differ only in Kind still count
            // as equal.
            bool retval =
                LicenseState == compareTo.LicenseState &&
                ExpirationDate == compareTo.ExpirationDate &&
                GracePeriodEnd == compareTo.GracePeriodEnd;

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retval;
        }
    }
}
