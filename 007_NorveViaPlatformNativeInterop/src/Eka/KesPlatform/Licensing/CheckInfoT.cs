/*
 * Wraps a native kes_platform.licensing.check_info_t for managed code. Every accessor gets the raw
 * address from GetNativeValue, casts it to the native layout, and reads or writes through it. It
 * then calls GC.KeepAlive so the wrapper stays reachable until the pointer work is done. KeyInfo
 * exposes the struct's leading key_info_t as a KeyInfoT built on the same address and holder.
 * Equals compares two check infos property by property and hands nested parts to their own Equals.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    [NativeStructInfo(Id = 2707863360)]
    public partial class CheckInfoT : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Passes the same id that the NativeStructInfo attribute carries, so the attribute and the
        /// constructors must keep one number between them.
        /// </summary>
        internal CheckInfoT(IStructHolder holder)
            : base(holder, 2707863360)
        {
        }

        unsafe internal CheckInfoT(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2707863360)
        {
        }

        /// <summary>
        /// The protected overloads let a derived type pass its own id in place of this class's one.
        /// </summary>
        protected unsafe CheckInfoT(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected unsafe CheckInfoT(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        unsafe internal kes_platform.licensing.check_info_t* AsNativePointer()
        {
            return (kes_platform.licensing.check_info_t*)(GetNativeValue());
        }

        public unsafe KeyInfoT KeyInfo {
            get {
                // The check_info_t pointer itself is handed to KeyInfoT, so key_info is read at
                // offset zero of this struct, and no copy is made here.
                kes_platform.licensing.check_info_t* l = (kes_platform.licensing.check_info_t*)(GetNativeValue());
                KeyInfoT retval = new KeyInfoT(m_holder, l);
                GC.KeepAlive(this);
                return (KeyInfoT)(retval);
            }
            set {
                void* tmp765;
                // Reading NativeValue on a null value throws NullReferenceException before any
                // native memory is touched.
                tmp765 = value.NativeValue;
                // The destination comes first (the start of this struct) and the source second
                // (the memory behind value).
                Module1.AssignKeyInfo ((kes_platform.licensing.key_info_t *)(GetNativeValue()), (kes_platform.licensing.key_info_t *)(tmp765));
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            CheckInfoT other = obj as CheckInfoT;
            if (other == null) {
                return false;
            }
            bool retval;
            // The && chain stops at the first difference, so later properties are not read.
            // SupportedFunctionality uses SequenceEqual, which needs the same length and equal
            // items in the same order.
            if (KeyInfo.Equals(other.KeyInfo) && InvalidReason == other.InvalidReason && LicenseInstallation == other.LicenseInstallation && LicenseExpiration == other.LicenseExpiration && DaysTillLicenseExpiration == other.DaysTillLicenseExpiration && SubscriptionCheckInfo.Equals(other.SubscriptionCheckInfo) && AllowedUpdatePeriodBegin == other.AllowedUpdatePeriodBegin && AllowedUpdatePeriodEnd == other.AllowedUpdatePeriodEnd && ActivationStoringDate == other.ActivationStoringDate && DaysTillRemoval == other.DaysTillRemoval && LicUsageDays == other.LicUsageDays && RefreshNeeded == other.RefreshNeeded && UpdaterLevel == other.UpdaterLevel && ProtectionLevel == other.ProtectionLevel && CheckResult == other.CheckResult && SupportedFunctionality.SequenceEqual(other.SupportedFunctionality)) {
                retval = true;
            } else {
                retval = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retval;
        }
    }
}
