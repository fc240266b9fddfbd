/*
 * Managed view of the native Button struct, layered on CustomizableItem; it exposes the typed
 * native pointer and defines equality as the inherited comparison plus Name and Target.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
// ReSharper disable InconsistentNaming
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable CheckNamespace
namespace NorveVia.Platform.NativeInterop.Eka.Ipm {
    [NativeStructInfo(Id = 0x66DF7B1A)]
    public partial class Button : global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.CustomizableItem, IUnknownStruct {
        
        internal unsafe global::ipm.Button* NativePointer() {
            return ((global::ipm.Button*)GetNativeValue());
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            // Derived types such as ExtendApplicationButtonSettings also pass this cast, and are
            // then compared on the Button fields only.
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Ipm.Button;
            if ((other == null)) {
                return false;
            }
            // The inherited fields are checked first; if they differ, Name and Target are never
            // read.
            var mem0 = base.Equals(other);
            var mem1 = mem0 && (Name == other.Name);
            var mem2 = mem1 && (Target == other.Target);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return mem2;
        }
    }
}
