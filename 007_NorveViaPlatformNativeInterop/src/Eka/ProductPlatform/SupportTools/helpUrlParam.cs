/*
 * Wraps one native HelpUrlParam key/value pair, the element type of StartupInfo.OnlineHelpParams.
 * Key is decoded from a native character buffer, and two pairs are equal when both Key and Val
 * match.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
// ReSharper disable InconsistentNaming
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable CheckNamespace
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools {
    [NativeStructInfo(Id = 0x4AA60EEB)]
    public partial class HelpUrlParam : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct {
        /// <summary>
        /// Internal constructors use this type's fixed id; protected ones take an id from a
        /// subclass.
        /// </summary>
        internal HelpUrlParam(IStructHolder holder) : base(holder, 0x4AA60EEB) {}
        internal unsafe HelpUrlParam(IStructHolder owner, void* pointer) : base(owner, pointer, 0x4AA60EEB) {}
        protected unsafe HelpUrlParam(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected HelpUrlParam(IStructHolder holder, uint id) : base(holder, id) {}
        
        internal unsafe global::product_platform.support_tools.HelpUrlParam* AsNativePointer() {
            return ((global::product_platform.support_tools.HelpUrlParam*)GetNativeValue());
        }
        public unsafe string Key {
            get {
                // Uses ReadNativeChars on a NativeCharBuffer, unlike the text fields read
                // elsewhere with ReadNativeText; each get returns a new string, and there is no
                // setter.
                var result = new string(global::Module1.ReadNativeChars(((global::NativeLayouts.types.NativeCharBuffer*)(GetNativeValue()))));
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.HelpUrlParam;
            if ((other == null)) {
                return false;
            }
            // Key is compared by string content, and Val is read only when the keys match.
            var mem0 = (Key == other.Key);
            var mem1 = mem0 && (Val == other.Val);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return mem1;
        }
    }
}
