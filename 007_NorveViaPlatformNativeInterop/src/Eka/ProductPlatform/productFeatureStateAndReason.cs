/*
 * Wraps the native ProductFeatureStateAndReason struct. Two values are equal when their State
 * matches and their BlockReasons lists hold equal elements in the same order.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
// ReSharper disable InconsistentNaming
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable CheckNamespace
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform {
    [NativeStructInfo(Id = 0x256AC9FF)]
    public partial class ProductFeatureStateAndReason : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct {
        /// <summary>
        /// Internal constructors use this type's fixed id; protected ones take an id from a
        /// subclass.
        /// </summary>
        internal ProductFeatureStateAndReason(IStructHolder holder) : base(holder, 0x256AC9FF) {}
        internal unsafe ProductFeatureStateAndReason(IStructHolder owner, void* pointer) : base(owner, pointer, 0x256AC9FF) {}
        protected unsafe ProductFeatureStateAndReason(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected ProductFeatureStateAndReason(IStructHolder holder, uint id) : base(holder, id) {}
        
        /// <summary>
        /// Reinterprets the address from GetNativeValue as the native layout type without any
        /// check.
        /// </summary>
        internal unsafe global::product_platform.ProductFeatureStateAndReason* AsNativePointer() {
            return ((global::product_platform.ProductFeatureStateAndReason*)GetNativeValue());
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductFeatureStateAndReason;
            if ((other == null)) {
                return false;
            }
            var mem0 = (State == other.State);
            // The reasons are compared in order, so the same reasons listed differently, or lists
            // of different length, give false; this step runs only when the states match.
            var mem1 = mem0 && BlockReasons.SequenceEqual(other.BlockReasons);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return mem1;
        }
    }
}
