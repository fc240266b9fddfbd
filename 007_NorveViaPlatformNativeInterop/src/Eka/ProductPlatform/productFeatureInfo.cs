/*
 * Wraps the native ProductFeatureInfo struct. It exposes the feature name decoded from a native
 * text buffer, and it compares instances by that name and by their Status.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
// ReSharper disable InconsistentNaming
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable CheckNamespace
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform {
    [NativeStructInfo(Id = 0xA0729472)]
    public partial class ProductFeatureInfo : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct {
        /// <summary>
        /// Internal constructors use this type's fixed id; protected ones forward an id from a
        /// derived type.
        /// </summary>
        internal ProductFeatureInfo(IStructHolder holder) : base(holder, 0xA0729472) {}
        internal unsafe ProductFeatureInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0xA0729472) {}
        protected unsafe ProductFeatureInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected ProductFeatureInfo(IStructHolder holder, uint id) : base(holder, id) {}
        
        internal unsafe global::product_platform.ProductFeatureInfo* AsNativePointer() {
            return ((global::product_platform.ProductFeatureInfo*)GetNativeValue());
        }
        public unsafe string ProductFeature {
            get {
                // Reads the text buffer at the address from GetNativeValue and builds a new string
                // on every get; the property has no setter.
                var result = new string(global::Module1.ReadNativeText(((global::NativeLayouts.types.NativeTextBuffer*)(GetNativeValue()))));
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductFeatureInfo;
            if ((other == null)) {
                return false;
            }
            // The names are compared by content with string ==.
            var mem0 = (ProductFeature == other.ProductFeature);
            // Status is compared with Equals, so its type's own comparison applies rather than
            // operator ==, and it is checked only when the names match.
            var mem1 = mem0 && Status.Equals(other.Status);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return mem1;
        }
    }
}
