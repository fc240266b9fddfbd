/*
 * Managed wrapper over the native AgreementFilter struct. It follows the same EkaStruct pattern of
 * id-tagged construction, a typed pointer view and field-by-field equality.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.TypeMarshalers;
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    using product_platform;
    using System;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    using NorveVia.UI.Framework.Eka.TypeMarshalers;
    
    [NativeStructInfo(Id = 0x329B222EU)]
    public partial class AgreementFilter : EkaStruct, IUnknownStruct
    {
        
        // constructors
        // ------------
        // create struct itself
        internal AgreementFilter(IStructHolder holder) : base(holder, 0x329B222EU)
        {
            
        }
        
        // acquire ownership on another struct
        internal unsafe AgreementFilter(IStructHolder owner, void* pointer) : base(owner, pointer, 0x329B222EU)
        {
            
        }
        
        // acquire ownership on pointer in struct (do not create struct, just save specified pointer)
        // indirect ownership protection has no effect in this case
        protected unsafe AgreementFilter(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
        {
            
        }
        
        // create derived struct itself
        protected AgreementFilter(IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
        
        // indirect ownership
        internal new unsafe product_platform.AgreementFilter *ToNativePointer()
        {
            // Returns the address GetNativeValue gives, typed as the native AgreementFilter. The
            // caller must keep this wrapper reachable while using it.
            return (product_platform.AgreementFilter*)GetNativeValue();
        }
        
        // operators
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object? obj)
        {
            
            // Object in this signature must be System.Object, because the method overrides Equals.
            // Null returns false.
            if (obj == null)
            {
                return false;
            }
            var cast_obj = obj as AgreementFilter;
            if (cast_obj == null)
            {
                return false;
            }
            // Type and AgreementId use ==, while Version goes through its own Equals. The
            // evaluation stops at the first mismatch.
            var result = Type == cast_obj.Type
                && AgreementId == cast_obj.AgreementId
                && Version.Equals(cast_obj.Version);
            // Keeps both wrappers reachable until the native reads behind these properties are
            // done.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
    
}
