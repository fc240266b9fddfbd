/*
 * Reads a native subscription-mode record through fixed byte offsets and returns managed copies:
 * plain and nullable dates, nullable counters and a provider URL string. Every property is
 * read-only, so nothing here writes to the native record. Equals compares eight values, including
 * LicenseState and AutoRenewState, and stops at the first difference.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Pelnelix.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2
{
    [NativeStructInfo(Id = 0xB0041F35)]
    public unsafe partial class SubscriptionModeInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal forms fix the struct id from the attribute, and the protected forms accept
        /// a subclass id.
        /// </summary>
        internal SubscriptionModeInfo(IStructHolder holder) : base(holder, 0xB0041F35)
        {
        }

        internal unsafe SubscriptionModeInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0xB0041F35)
        {
        }

        protected unsafe SubscriptionModeInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected SubscriptionModeInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// The returned address has no KeepAlive, so a caller must keep this wrapper reachable
        /// while it uses the pointer.
        /// </summary>
        internal void* GetNativeStruct()
        {
            return m_holder.GetValue();
        }

        public DateTime ProviderUnbindDate
        {
            get
            {
                // ProviderUnbindDate starts at 8, and the nullable uint after it starts at 16, so
                // the date slot is 8 bytes.
                DateTime value = NativeConverter.ToDateTime((byte*)m_holder.GetValue() + 8);
                GC.KeepAlive(this);
                return value;
            }
        }

        public uint? ProviderDetachedBindPeriod
        {
            get
            {
                // This 8-byte nullable slot runs from 16 up to the URL text at 24.
                uint? value = NativeConverter.ToNullableUInt32((byte*)m_holder.GetValue() + 16);
                GC.KeepAlive(this);
                return value;
            }
        }

        public string ProviderUrl
        {
            get
            {
                // The URL text spans the 32 bytes from 24 to 56 and is copied into a new managed
                // string.
                string value = new string(NativeConverter.GetChars((byte*)m_holder.GetValue() + 24));
                GC.KeepAlive(this);
                return value;
            }
        }

        public DateTime GracePeriodEnd
        {
            get
            {
                // GracePeriodEnd at 56 is a plain DateTime, so the record always supplies a value
                // here, unlike SubscriptionEndDate.
                DateTime value = NativeConverter.ToDateTime((byte*)m_holder.GetValue() + 56);
                GC.KeepAlive(this);
                return value;
            }
        }

        public DateTime? SubscriptionEndDate
        {
            get
            {
                // The nullable date starts at 72 and the next field starts at 88, so this slot is
                // 16 bytes wide.
                DateTime? value = NativeConverter.ToNullableDateTime((byte*)m_holder.GetValue() + 72);
                GC.KeepAlive(this);
                return value;
            }
        }

        public uint? LicenseTermInDays
        {
            get
            {
                uint? value = NativeConverter.ToNullableUInt32((byte*)m_holder.GetValue() + 88);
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

            SubscriptionModeInfo compareTo = obj as SubscriptionModeInfo;
            if (compareTo == null)
            {
                return false;
            }

            // Plain DateTime values compare by ticks. Nullable values match when both are null or
            // both hold equal values.
            bool retval =
                LicenseState == compareTo.LicenseState &&
                ProviderUnbindDate == compareTo.ProviderUnbindDate &&
                ProviderDetachedBindPeriod == compareTo.ProviderDetachedBindPeriod &&
                ProviderUrl == compareTo.ProviderUrl &&
                GracePeriodEnd == compareTo.GracePeriodEnd &&
                AutoRenewState == compareTo.AutoRenewState &&
                SubscriptionEndDate == compareTo.SubscriptionEndDate &&
                LicenseTermInDays == compareTo.LicenseTermInDays;

            // Keeps both wrappers reachable past the native reads made during the comparison.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retval;
        }
    }
}
