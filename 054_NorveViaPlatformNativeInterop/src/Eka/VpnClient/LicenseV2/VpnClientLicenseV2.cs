/*
 * Wraps a native LicenseInfo record reached through an IStructHolder and exposes its fields as
 * managed properties. Each optional sub-record is read the same way: a helper checks whether the
 * slot at a fixed byte offset in the record is empty, then the getter returns None or a wrapper
 * built from a ReferenceHolder over the pointer to that slot. Scalar fields are read through a
 * typed pointer cast of the holder's value and converted to managed types. Only NoLicenseModeInfo
 * and IsEmulated can be written. Equals compares two instances field by field through these same
 * getters.
 */
#pragma warning disable CS1591
#pragma warning disable CS8980

using System.Runtime.InteropServices;
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Eka.Optional;
using IUnknownStruct = NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct;

using NorveVia.Platform.NativeInterop.Details;
using dt = global::vpn_client.licenseV2;
using ns = NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2
{
    [NativeStructInfo(Id = 1113327850u)]
    public partial class LicenseInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Builds the wrapper from a holder alone, tagging it with this type's fixed struct id.
        /// </summary>
        internal LicenseInfo(IStructHolder holder)
            : base(holder, 1113327850u)
        {
        }
        
        /// <summary>
        /// Wraps native memory at pointer, with owner as the holder that keeps that memory
        /// available.
        /// </summary>
        internal unsafe LicenseInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1113327850u)
        {
        }
        
        /// <summary>
        /// Protected overloads let derived types pass their own struct id in place of this type's.
        /// </summary>
        protected unsafe LicenseInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        
        protected LicenseInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Casts the holder's value to the typed native record without a null check, so the caller
        /// must hold a valid holder.
        /// </summary>
        internal unsafe dt::LicenseInfo* v() => (dt::LicenseInfo*)m_holder.GetValue();

        public unsafe Option<ns::LicenseObjectInfo> LicenseObjectInfo
        {
            get
            {
                // The helper reads the optional's empty state at the record base plus 8, the
                // offset the pointer lookup below also uses.
                var condition = dt::LicenseInfo.__impl.licenseObjectInfo.GetIsEmpty((byte*)m_holder.GetValue() + 8 /* offset to field licenseObjectInfo */);
                Option<ns::LicenseObjectInfo> __retval;
                if (condition)
                {
                    __retval = Option.None<ns::LicenseObjectInfo>();
                }
                else
                {
                    // In the Some branch the wrapper gets a ReferenceHolder over the slot's
                    // pointer rather than a holder of its own.
                    __retval = Option.Some(
                        new ns::LicenseObjectInfo(new ReferenceHolder(dt::LicenseInfo.__impl.licenseObjectInfo.GetPointer((byte*)m_holder.GetValue() + 8 /* offset to field licenseObjectInfo */)))
                    );
                }
                // Keeps this wrapper reachable until the raw reads above are done, so its holder
                // cannot be collected while a pointer taken from it is still in use.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe Option<ns::FreeModeInfo> FreeModeInfo
        {
            get
            {
                // Same empty-check-then-wrap pattern as LicenseObjectInfo, at offset 152.
                var condition = dt::LicenseInfo.__impl.freeModeInfo.GetIsEmpty((byte*)m_holder.GetValue() + 152 /* offset to field freeModeInfo */);
                Option<ns::FreeModeInfo> __retval;
                if (condition)
                {
                    __retval = Option.None<ns::FreeModeInfo>();
                }
                else
                {
                    __retval = Option.Some(
                        new ns::FreeModeInfo(new ReferenceHolder(dt::LicenseInfo.__impl.freeModeInfo.GetPointer((byte*)m_holder.GetValue() + 152 /* offset to field freeModeInfo */)))
                    );
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe Option<ns::CommercialModeInfo> CommercialModeInfo
        {
            get
            {
                // Same pattern at offset 168; each optional field must use one offset for both the
                // check and the pointer lookup.
                var condition = dt::LicenseInfo.__impl.commercialModeInfo.GetIsEmpty((byte*)m_holder.GetValue() + 168 /* offset to field commercialModeInfo */);
                Option<ns::CommercialModeInfo> __retval;
                if (condition)
                {
                    __retval = Option.None<ns::CommercialModeInfo>();
                }
                else
                {
                    __retval = Option.Some(
                        new ns::CommercialModeInfo(new ReferenceHolder(dt::LicenseInfo.__impl.commercialModeInfo.GetPointer((byte*)m_holder.GetValue() + 168 /* offset to field commercialModeInfo */)))
                    );
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe Option<ns::SubscriptionModeInfo> SubscriptionModeInfo
        {
            get
            {
                // Same pattern at offset 200.
                var condition = dt::LicenseInfo.__impl.subscriptionModeInfo.GetIsEmpty((byte*)m_holder.GetValue() + 200 /* offset to field subscriptionModeInfo */);
                Option<ns::SubscriptionModeInfo> __retval;
                if (condition)
                {
                    __retval = Option.None<ns::SubscriptionModeInfo>();
                }
                else
                {
                    __retval = Option.Some(
                        new ns::SubscriptionModeInfo(new ReferenceHolder(dt::LicenseInfo.__impl.subscriptionModeInfo.GetPointer((byte*)m_holder.GetValue() + 200 /* offset to field subscriptionModeInfo */)))
                    );
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe Option<ns::TrialModeInfo> TrialModeInfo
        {
            get
            {
                // Same pattern at offset 304.
                var condition = dt::LicenseInfo.__impl.trialModeInfo.GetIsEmpty((byte*)m_holder.GetValue() + 304 /* offset to field trialModeInfo */);
                Option<ns::TrialModeInfo> __retval;
                if (condition)
                {
                    __retval = Option.None<ns::TrialModeInfo>();
                }
                else
                {
                    __retval = Option.Some(
                        new ns::TrialModeInfo(new ReferenceHolder(dt::LicenseInfo.__impl.trialModeInfo.GetPointer((byte*)m_holder.GetValue() + 304 /* offset to field trialModeInfo */)))
                    );
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe DateTime CachedPrivilegedAccessTokenInvalidationTime
        {
            // returns eka::time::datetime_t
            get
            {
                // Reads the raw eka datetime field straight from the record; eka.time.ToDateTime
                // then produces the managed DateTime.
                var __retval_in = ((dt::LicenseInfo*)m_holder.GetValue())->cachedPrivilegedAccessTokenInvalidationTime;
                DateTime __retval = eka.time.ToDateTime(__retval_in);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe Option<ns::UnavailableLicenseModeInfo> UnavailableLicenseModeInfo
        {
            get
            {
                // Same optional pattern at offset 344.
                var condition = dt::LicenseInfo.__impl.unavailableLicenseModeInfo.GetIsEmpty((byte*)m_holder.GetValue() + 344 /* offset to field unavailableLicenseModeInfo */);
                Option<ns::UnavailableLicenseModeInfo> __retval;
                if (condition)
                {
                    __retval = Option.None<ns::UnavailableLicenseModeInfo>();
                }
                else
                {
                    __retval = Option.Some(
                        new ns::UnavailableLicenseModeInfo(new ReferenceHolder(dt::LicenseInfo.__impl.unavailableLicenseModeInfo.GetPointer((byte*)m_holder.GetValue() + 344 /* offset to field unavailableLicenseModeInfo */)))
                    );
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe Option<ns::NoLicenseModeInfo> NoLicenseModeInfo
        {
            get
            {
                // Same optional pattern at offset 376, which the setter below also writes.
                var condition = dt::LicenseInfo.__impl.noLicenseModeInfo.GetIsEmpty((byte*)m_holder.GetValue() + 376 /* offset to field noLicenseModeInfo */);
                Option<ns::NoLicenseModeInfo> __retval;
                if (condition)
                {
                    __retval = Option.None<ns::NoLicenseModeInfo>();
                }
                else
                {
                    __retval = Option.Some(
                        new ns::NoLicenseModeInfo(new ReferenceHolder(dt::LicenseInfo.__impl.noLicenseModeInfo.GetPointer((byte*)m_holder.GetValue() + 376 /* offset to field noLicenseModeInfo */)))
                    );
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
            // LicenseInfoFactory sets it in an object initializer: the record is copied natively into the
            // optional's storage and the has-value flag is set (None clears the flag).
            set
            {
                // The slot address is computed once so that the copy and the flag update act on
                // the same storage.
                var storage = (byte*)m_holder.GetValue() + 376 /* offset to field noLicenseModeInfo */;
                if (value.HasValue)
                {
                    // Runs only for Some. For None no copy is made and only the flag below
                    // changes, so old bytes may remain but are reported as empty.
                    NativeModule.CopyNoLicenseModeInfo((dt::NoLicenseModeInfo*)dt::LicenseInfo.__impl.noLicenseModeInfo.GetPointer(storage), (dt::NoLicenseModeInfo*)value.Value.NativeValue);
                }
                // The flag is set after the copy, so a Some value is marked present only once its
                // contents are in place.
                dt::LicenseInfo.__impl.noLicenseModeInfo.SetIsEmpty(storage, !value.HasValue);
                GC.KeepAlive(this);
                // Keeps the source value reachable until the native copy from its NativeValue
                // pointer has finished.
                GC.KeepAlive(value);
            }
        }

        public unsafe bool IsEmulated
        {
            // returns eka::bool
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var __retval_in = ((dt::LicenseInfo*)m_holder.GetValue())->isEmulated;
                // Any nonzero byte reads as true, so a stored 2 also gives true.
                bool __retval = __retval_in != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
            // The setter writes exactly 1 or 0, so the getter's nonzero test then sees only those
            // two values.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // unpacks eka::bool
                var __retval_in = value ? (byte)1 : (byte)0;
                ((dt::LicenseInfo*)m_holder.GetValue())->isEmulated = __retval_in;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Null is never equal. The as cast below also returns false for any object that is not
            // a LicenseInfo, while a derived instance still passes.
            if (obj == null)
            {
                return false;
            }
            var rhs = obj as ns::LicenseInfo;
            if (rhs == null)
            {
                return false;
            }
            // The && chain stops at the first mismatch. Optional fields compare through Option's
            // own Equals, and DateTime == compares tick values. TrafficMode and LicenseMode are
            // part of the comparison as well.
            var __retval = TrafficMode == rhs.TrafficMode &&
                LicenseMode == rhs.LicenseMode &&
                LicenseObjectInfo.Equals(rhs.LicenseObjectInfo) &&
                FreeModeInfo.Equals(rhs.FreeModeInfo) &&
                CommercialModeInfo.Equals(rhs.CommercialModeInfo) &&
                SubscriptionModeInfo.Equals(rhs.SubscriptionModeInfo) &&
                TrialModeInfo.Equals(rhs.TrialModeInfo) &&
                CachedPrivilegedAccessTokenInvalidationTime == rhs.CachedPrivilegedAccessTokenInvalidationTime &&
                UnavailableLicenseModeInfo.Equals(rhs.UnavailableLicenseModeInfo) &&
                NoLicenseModeInfo.Equals(rhs.NoLicenseModeInfo) &&
                IsEmulated == rhs.IsEmulated;
            GC.KeepAlive(this);
            // Keeps the other object reachable as well, since its getters also read native memory.
            GC.KeepAlive(obj);
            return __retval;
        }
    }
}
