/*
 * Wraps the native FeaturesRule struct, which is the base of FeaturesRuleKis. InstalledInProducts
 * is a ProductType kept as an int in native memory and converted on each read or write. Equals
 * compares eleven properties in turn. FeaturesRuleKis.Equals runs this comparison before it
 * compares its own fields.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
// ReSharper disable InconsistentNaming
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable CheckNamespace
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.FeatureAvailability {
    [NativeStructInfo(Id = 0xDACF383A)]
    public partial class FeaturesRule : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct {
        /// <summary>
        /// The protected constructors let a subclass such as FeaturesRuleKis pass its own struct
        /// id; the internal ones always pass this type's id.
        /// </summary>
        internal FeaturesRule(IStructHolder holder) : base(holder, 0xDACF383A) {}
        internal unsafe FeaturesRule(IStructHolder owner, void* pointer) : base(owner, pointer, 0xDACF383A) {}
        protected unsafe FeaturesRule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected FeaturesRule(IStructHolder holder, uint id) : base(holder, id) {}
        
        internal unsafe global::product_platform.feature_availability.FeaturesRule* AsNativePointer() {
            return ((global::product_platform.feature_availability.FeaturesRule*)GetNativeValue());
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductType InstalledInProducts {
            get {
                // The int is cast to ProductType without validation, so a native value with no
                // named enum member comes back unchanged as that number.
                var result = ((global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductType)(*((int*)(GetNativeValue()))));
                GC.KeepAlive(this);
                return result;
            }
            set{
                (*((int*)(GetNativeValue()))) = ((int)(value));
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The bool result is marshalled as a single byte when it crosses into native code.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            // A FeaturesRuleKis also passes this cast; compared through this method, it is matched
            // on the fields below only.
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.FeatureAvailability.FeaturesRule;
            if ((other == null)) {
                return false;
            }
            // Eleven comparisons are joined with &&, and the first false skips the remaining
            // getters, including IsValid at the end.
            var mem0 = (InstalledInProducts == other.InstalledInProducts);
            var mem1 = mem0 && (AlwaysDisabled == other.AlwaysDisabled);
            var mem2 = mem1 && (CpuArchitecture == other.CpuArchitecture);
            var mem3 = mem2 && (Eula == other.Eula);
            var mem4 = mem3 && (LicenseExists == other.LicenseExists);
            var mem5 = mem4 && (OsVersions == other.OsVersions);
            var mem6 = mem5 && (ProtectionLevels == other.ProtectionLevels);
            var mem7 = mem6 && (UpdaterLevels == other.UpdaterLevels);
            var mem8 = mem7 && (LicenseObjects == other.LicenseObjects);
            var mem9 = mem8 && (BlockInLimitedProtectionOnWin10Crutch == other.BlockInLimitedProtectionOnWin10Crutch);
            var mem10 = mem9 && (IsValid == other.IsValid);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return mem10;
        }
    }
}
