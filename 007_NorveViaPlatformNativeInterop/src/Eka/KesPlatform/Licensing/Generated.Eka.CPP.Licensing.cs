// NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
#nullable enable

    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Diagnostics.CodeAnalysis;
    using global::NorveVia.UI.Framework.Eka.NativeStructs;
    using global::NorveVia.UI.Framework.Eka.Optional;
    using global::NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 1166407943)]
    public partial class CheckLicensesResult : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Both internal constructors pass the base class 1166407943, the same number as the
        /// NativeStructInfo Id above, so every wrapper built through them carries that id. This one
        /// takes only a holder; the next one also takes a raw native address.
        /// </summary>
        internal CheckLicensesResult(IStructHolder holder) : base(holder, 1166407943) { }

        internal unsafe CheckLicensesResult(IStructHolder owner, void* pointer) : base(owner, pointer, 1166407943) { }

        /// <summary>
        /// The protected overloads take the id as a parameter, so a derived class can pass its own
        /// value instead of 1166407943.
        /// </summary>
        protected unsafe CheckLicensesResult(IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id) { }

        protected CheckLicensesResult(IStructHolder holder, System.UInt32 id) : base(holder, id) { }

        /// <summary>
        /// Casts the untyped address from GetNativeValue to the native CheckLicensesResult layout
        /// for interop callers inside this assembly.
        /// </summary>
        internal unsafe global::kes_platform.licensing.CheckLicensesResult* GetNativePointer() { return (global::kes_platform.licensing.CheckLicensesResult*)GetNativeValue(); }

        public unsafe CheckLicensesInfo PreviousCheckLicensesInfo
        {
            // Builds a new CheckLicensesInfo over the address of the nested field inside this
            // native struct, sharing m_holder, so the returned wrapper views this struct's memory
            // instead of a separate copy. KeepAlive keeps this wrapper reachable until that
            // address has been taken.
            get { var obj = (global::kes_platform.licensing.CheckLicensesResult*)GetNativeValue(); try { var __result__ = new CheckLicensesInfo(m_holder, (void*)&((obj->PreviousCheckLicensesInfo))); return __result__; } finally { System.GC.KeepAlive(this); } }
            // Hands the native addresses of this struct and of value to
            // Module1.CopyCheckLicensesInfo. The wrapper value is not stored, and passing null
            // throws as soon as NativeValue is read.
            set { var value_ = value.NativeValue; Module1.CopyCheckLicensesInfo((global::kes_platform.licensing.CheckLicensesInfo*)GetNativeValue(), (global::kes_platform.licensing.CheckLicensesInfo*)value_); System.GC.KeepAlive(this); System.GC.KeepAlive(value); System.GC.KeepAlive(this); }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            {
                // A null argument is reported unequal before any native memory is read.
                if (obj is null)
                {
                    return false;
                }
            };
            // A different wrapper type is never equal, even if its native layout matches.
            // The pattern variable is read by the comparison below, so it is declared at method level.
            if (!(obj is CheckLicensesResult other_struct))
            {
                return false;
            }
            {
                // Each nested info is compared through its own Equals, and the && chain stops at
                // the first mismatch. Each property read builds fresh wrappers, so reference
                // identity plays no part in the result.
                var result__ = PreviousCheckLicensesInfo.Equals(other_struct.PreviousCheckLicensesInfo) && CurrentCheckLicensesInfo.Equals(other_struct.CurrentCheckLicensesInfo);
                // Keeps both wrappers reachable until every native read in the comparison has
                // finished.
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(obj);
                System.GC.KeepAlive(this);
                return result__;
            };
        }
    }

}
// NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
#nullable enable

    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Diagnostics.CodeAnalysis;
    using global::NorveVia.UI.Framework.Eka.NativeStructs;
    using global::NorveVia.UI.Framework.Eka.Optional;
    using global::NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 454174284)]
    public partial class SimulateInfoT : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// As in CheckLicensesResult, the internal constructors fix the id to 454174284, the
        /// NativeStructInfo Id of this type.
        /// </summary>
        internal SimulateInfoT(IStructHolder holder) : base(holder, 454174284) { }

        internal unsafe SimulateInfoT(IStructHolder owner, void* pointer) : base(owner, pointer, 454174284) { }

        protected unsafe SimulateInfoT(IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id) { }

        protected SimulateInfoT(IStructHolder holder, System.UInt32 id) : base(holder, id) { }

        internal unsafe global::kes_platform.licensing.simulate_info_t* GetNativePointer() { return (global::kes_platform.licensing.simulate_info_t*)GetNativeValue(); }

        public unsafe IList<CheckInfoT> CheckInfosToInstall
        {
            // Each read creates a new CheckInfoVector bound to m_holder and this struct's native
            // address through a StructHolderFieldReference, so two reads return different list
            // objects over the same data. The property has no setter.
            get { var value_ = GetNativeValue(); try { var __result__ = new CheckInfoVector(new StructHolderFieldReference(m_holder, value_)); return __result__; } finally { System.GC.KeepAlive(this); } }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            {
                if (obj is null)
                {
                    return false;
                }
            };
            // The pattern variable is read by the comparison below, so it is declared at method level.
            if (!(obj is SimulateInfoT other_struct))
            {
                return false;
            }
            {
                // SequenceEqual requires the same count and equal elements in the same order, so
                // two lists holding the same two items in swapped order are unequal.
                // SimulationSource and LicenseCell use ==, while CheckInfo and ApplicationInfo use
                // their own Equals.
                var result__ = CheckInfosToInstall.SequenceEqual(other_struct.CheckInfosToInstall) && SimulationSource == other_struct.SimulationSource && CheckInfo.Equals(other_struct.CheckInfo) && LicenseCell == other_struct.LicenseCell && ApplicationInfo.Equals(other_struct.ApplicationInfo);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(obj);
                System.GC.KeepAlive(this);
                return result__;
            };
        }
    }

}
