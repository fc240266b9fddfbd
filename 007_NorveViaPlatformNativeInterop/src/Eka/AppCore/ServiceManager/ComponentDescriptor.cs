/*
 * Wraps a native component descriptor and exposes its Clsid as a 32-bit value stored at the start
 * of the native struct. Equals compares the class id, the settings and interface ids, the
 * interface list, the update category name and the module path in that order. It returns false at
 * the first difference. ServiceDescriptor derives from this wrapper and calls this Equals for the
 * shared fields before comparing its own.
 */
#pragma warning disable 1591
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.ServiceManager
{
    /// <summary>
    /// A wrapper class for cpp-kill structure 'app_core::service_manager::ComponentDescriptor'
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 300504373)]
    #pragma warning disable 108
    public partial class ComponentDescriptor : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    #pragma warning restore 108
    {
        /// <summary>
        /// The internal constructors pass this type's fixed id; the protected ones let a derived
        /// wrapper pass its own id.
        /// </summary>
        internal ComponentDescriptor(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 300504373)
        {
        }
        
        internal unsafe ComponentDescriptor(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 300504373)
        {
        }
        
        protected unsafe ComponentDescriptor(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected ComponentDescriptor(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        internal unsafe global::app_core.service_manager.ComponentDescriptor* NativePointer()
        {
            return ((global::app_core.service_manager.ComponentDescriptor*)(this.GetNativeValue()));
        }
        
        /// <summary>
        /// Access the 'Clsid' field of the cpp structure
        /// </summary>
        public unsafe uint Clsid
        {
            get
            {
                // Read as int and cast to uint, so the bit pattern 0xFFFFFFFF comes back as
                // 4294967295 in the default unchecked context.
                int __retres = *((int*)(((void*)(this.GetNativeValue()))));
                global::System.GC.KeepAlive(this);
                return ((uint)(__retres));
            }

            // The setter casts back to int, so every uint value round-trips to the same native
            // bits.
            set            
            {
                *((int*)(((void*)(this.GetNativeValue())))) = ((int)(value));
                global::System.GC.KeepAlive(this);
            }

        }
        
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The as cast also accepts a ServiceDescriptor. A plain ComponentDescriptor compared
            // against one therefore looks only at the fields listed below.
            global::NorveVia.Platform.NativeInterop.Eka.AppCore.ServiceManager.ComponentDescriptor __obj = obj as global::NorveVia.Platform.NativeInterop.Eka.AppCore.ServiceManager.ComponentDescriptor;
            if (__obj == null)
            {
                return false;
            }

            bool __retres;
            // Interfaces is compared with SequenceEqual, so the order of ids matters; for example,
            // {1,2} and {2,1} are unequal. Each later field is read only when all earlier ones
            // matched.
            if (this.Clsid==__obj.Clsid && this.SettingsTypeId==__obj.SettingsTypeId && this.ConstructIfaceId==__obj.ConstructIfaceId && this.SettingsIfaceId==__obj.SettingsIfaceId && global::System.Linq.Enumerable.SequenceEqual<uint>(this.Interfaces, __obj.Interfaces) && this.ModuleUpdateCategoryName==__obj.ModuleUpdateCategoryName && this.ModulePath==__obj.ModulePath)
            {
                __retres = true;
            }
            else
            {
                __retres = false;
            }

            // Both objects stay reachable until all native field reads are done.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return __retres;
        }
    }
}
#pragma warning restore 1591
