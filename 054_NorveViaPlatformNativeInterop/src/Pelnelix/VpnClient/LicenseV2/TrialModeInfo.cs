/*
 * Wraps a native trial-mode license record and exposes its expiration date and grace-period end as
 * read-only managed DateTime values. Equals treats two trial records as equal when LicenseState
 * and both dates match.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Pelnelix.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2
{
    [NativeStructInfo(Id = 0x52437385)]
    public unsafe partial class TrialModeInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors pass the attribute's struct id, and the protected ones let a
        /// subclass pass its own.
        /// </summary>
        internal TrialModeInfo(IStructHolder holder) : base(holder, 0x52437385)
        {
        }

        internal unsafe TrialModeInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0x52437385)
        {
        }

        protected unsafe TrialModeInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected TrialModeInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// The address is returned bare, so this wrapper must stay alive while the caller uses it.
        /// </summary>
        internal void* GetNativeStruct()
        {
            return m_holder.GetValue();
        }

        public DateTime ExpirationDate
        {
            get
            {
                // The expiration date starts 8 bytes into the record and GracePeriodEnd starts at
                // 16, giving each date an 8-byte slot.
                DateTime value = NativeConverter.ToDateTime((byte*)m_holder.GetValue() + 8);
                // Prevents the wrapper from being collected before the read through its raw
                // pointer completes.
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

            TrialModeInfo compareTo = obj as TrialModeInfo;
            if (compareTo == null)
            {
                return false;
            }

            // DateTime == ignores Kind and compares ticks only.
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
