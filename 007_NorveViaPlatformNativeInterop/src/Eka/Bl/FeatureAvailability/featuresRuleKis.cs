/*
 * Exposes the native FeaturesRuleKis struct as a managed object that extends FeaturesRule, with a
 * typed pointer accessor and value equality. Equals first runs the FeaturesRule comparison. Only
 * when that matches does it compare the eight fields added here, and it stops at the first field
 * that differs.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.FeatureAvailability;
using NorveVia.UI.Framework.Eka.NativeStructs;
// ReSharper disable InconsistentNaming
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable CheckNamespace
namespace NorveVia.Platform.NativeInterop.Eka.Bl.FeatureAvailability {
    [NativeStructInfo(Id = 0x4BBDCB6E)]
    public partial class FeaturesRuleKis : global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.FeatureAvailability.FeaturesRule, IUnknownStruct {
        
        /// <summary>
        /// Reinterprets the address returned by GetNativeValue as the native layout type; the cast
        /// is not checked.
        /// </summary>
        internal unsafe global::bl.feature_availability.FeaturesRuleKis* AsNativePointer() {
            return ((global::bl.feature_availability.FeaturesRuleKis*)GetNativeValue());
        }
        /// <summary>
        /// The bool result is marshalled as a single byte when it crosses into native code.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Bl.FeatureAvailability.FeaturesRuleKis;
            if ((other == null)) {
                return false;
            }
            // base.Equals is FeaturesRule.Equals, whose cast to FeaturesRule also succeeds for
            // this type, so the inherited fields from InstalledInProducts to IsValid are compared
            // before the ones below.
            var mem0 = base.Equals(other);
            // Each step is joined with &&, so once a field differs the remaining property getters
            // are not called and false falls through to the result.
            var mem1 = mem0 && (FeatureSets == other.FeatureSets);
            var mem2 = mem1 && (PremiumFeatures == other.PremiumFeatures);
            var mem3 = mem2 && (FeatureFlags == other.FeatureFlags);
            var mem4 = mem3 && (LicenseProvider == other.LicenseProvider);
            var mem5 = mem4 && (UcpConnection == other.UcpConnection);
            var mem6 = mem5 && (UcpRegistration == other.UcpRegistration);
            var mem7 = mem6 && (UcpAccount == other.UcpAccount);
            var mem8 = mem7 && (MainBrinenoFeaturesAgreement == other.MainBrinenoFeaturesAgreement);
            // Keeps both wrappers reachable until every getter above has finished reading native
            // memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return mem8;
        }
    }
}
