/*
 * Wraps the native ExtendLicenseContent struct. It exposes the license GUID as a read-only
 * property and compares instances first by that GUID and then by their content.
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
    [NativeStructInfo(Id = 0x8FCFA34B)]
    public partial class ExtendLicenseContent : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct {
        /// <summary>
        /// The internal constructors supply this type's fixed id and the protected ones let a
        /// subclass pass its own. In each pair, one form takes a holder and the other takes an
        /// owner with an existing native pointer.
        /// </summary>
        internal ExtendLicenseContent(IStructHolder holder) : base(holder, 0x8FCFA34B) {}
        internal unsafe ExtendLicenseContent(IStructHolder owner, void* pointer) : base(owner, pointer, 0x8FCFA34B) {}
        protected unsafe ExtendLicenseContent(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected ExtendLicenseContent(IStructHolder holder, uint id) : base(holder, id) {}
        
        internal unsafe global::ipm.ExtendLicenseContent* AsNativePointer() {
            return ((global::ipm.ExtendLicenseContent*)GetNativeValue());
        }
        public unsafe global::System.Guid LicenseId {
            get {
                // Converts the guid_t at the address from GetNativeValue into a System.Guid on
                // every get; there is no setter, so the GUID cannot be changed through this
                // wrapper.
                var result = global::Module1.ReadNativeGuid(((global::NativeLayouts.guid_t*)(GetNativeValue())));
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Ipm.ExtendLicenseContent;
            if ((other == null)) {
                return false;
            }
            var mem0 = (LicenseId == other.LicenseId);
            // Content is compared with Equals, so its type's own comparison applies rather than
            // operator ==; this step is only reached when the GUIDs match.
            var mem1 = mem0 && Content.Equals(other.Content);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return mem1;
        }
    }
}
