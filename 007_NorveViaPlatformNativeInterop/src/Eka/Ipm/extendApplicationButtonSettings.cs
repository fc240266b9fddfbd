/*
 * Managed view of the native ExtendApplicationButtonSettings struct, a Button with an extra
 * ButtonId; its equality is Button equality plus ButtonId.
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
    [NativeStructInfo(Id = 0x501F8826)]
    public partial class ExtendApplicationButtonSettings : global::NorveVia.Platform.NativeInterop.Eka.Ipm.Button, IUnknownStruct {
        
        internal unsafe global::ipm.ExtendApplicationButtonSettings* NativePointer() {
            return ((global::ipm.ExtendApplicationButtonSettings*)GetNativeValue());
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            // A plain Button argument is not this type, so the cast yields null and the result is
            // false even when every Button field matches.
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Ipm.ExtendApplicationButtonSettings;
            if ((other == null)) {
                return false;
            }
            // Runs Button.Equals, which in turn runs the CustomizableItem comparison, so the full
            // order is the inherited fields, then Name, then Target, then ButtonId.
            var mem0 = base.Equals(other);
            var mem1 = mem0 && (ButtonId == other.ButtonId);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return mem1;
        }
    }
}
