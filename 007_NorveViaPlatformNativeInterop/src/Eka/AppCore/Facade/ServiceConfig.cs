/*
 * Wraps a native service-configuration record that has an Enabled flag and an optional Settings
 * struct. The public constructor allocates a fresh native record with this type's id, while the
 * internal constructors wrap memory owned by an existing holder. TryGetSettingsCopy checks the
 * optional Settings slot with Module1.HasOptionalStruct and only then asks
 * Module1.CopyOptionalStruct for a copy. This class defines no Equals override.
 */
#pragma warning disable 1591
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
    /// <summary>
    /// A wrapper class for cpp-kill structure 'app_core::facade::ServiceConfig'
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2964569073)]
    #pragma warning disable 108
    public class ServiceConfig : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    #pragma warning restore 108
    {
        /// <summary>
        /// The internal constructors pass this type's fixed id; the protected ones forward an id
        /// supplied by a derived wrapper.
        /// </summary>
        internal ServiceConfig(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2964569073)
        {
        }
        
        internal unsafe ServiceConfig(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2964569073)
        {
        }
        
        protected unsafe ServiceConfig(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected ServiceConfig(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        internal unsafe global::app_core.facade.ServiceConfig* NativePointer()
        {
            return ((global::app_core.facade.ServiceConfig*)(this.GetNativeValue()));
        }
        
        /// <summary>
        /// Access the 'Enabled' field of the cpp structure
        /// </summary>
        public unsafe bool Enabled
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // Any nonzero byte reads as true, so a stored 2 gives true. The setter writes a C#
                // bool, which is one byte holding 0 or 1.
                bool __retres = *((byte*)(((void*)(this.GetNativeValue()))))!=0;
                global::System.GC.KeepAlive(this);
                return __retres;
            }

            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set            
            {
                *((bool*)(((void*)(this.GetNativeValue())))) = value;
                global::System.GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// A new native record (the settings base asks the service manager for a service's default
        /// configuration into one).
        /// </summary>
        public ServiceConfig() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(2964569073u))
        {
        }

        /// <summary>
        /// The service's settings, an optional struct of the service's own type; false and null when absent.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool TryGetSettingsCopy(out global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
        {
            // Settings is addressed as a field of the typed native struct, so its address is
            // &p->Settings and not the start of the struct.
            global::app_core.facade.ServiceConfig* p = this.NativePointer();
            // When the slot is empty, the out value is set to null and false is returned without
            // calling the copy routine.
            if (!global::Module1.HasOptionalStruct(&p->Settings))
            {
                global::System.GC.KeepAlive(this);
                value = null;
                return false;
            }

            // A copy is requested only after its presence has been confirmed above.
            value = global::Module1.CopyOptionalStruct(&p->Settings);
            // Keeps the wrapper reachable until the native copy has finished with the raw field
            // address.
            global::System.GC.KeepAlive(this);
            return true;
        }
    }
}
#pragma warning restore 1591
