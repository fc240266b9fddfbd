/*
 * Extends the component-descriptor wrapper with service-level fields and narrows NativePointer to
 * the service descriptor's native type. Its Equals reuses ComponentDescriptor.Equals for the
 * inherited fields, then compares the service key, the name, the bases update category name and
 * the control flags.
 */
#pragma warning disable 1591
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.ServiceManager
{
    /// <summary>
    /// A wrapper class for cpp-kill structure 'app_core::service_manager::ServiceDescriptor'
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2732597299)]
    #pragma warning disable 108
    public partial class ServiceDescriptor : global::NorveVia.Platform.NativeInterop.Eka.AppCore.ServiceManager.ComponentDescriptor, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    #pragma warning restore 108
    {
        internal unsafe global::app_core.service_manager.ServiceDescriptor* NativePointer()
        {
            return ((global::app_core.service_manager.ServiceDescriptor*)(this.GetNativeValue()));
        }
        
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Only another ServiceDescriptor passes this cast, so a plain ComponentDescriptor
            // argument yields false.
            global::NorveVia.Platform.NativeInterop.Eka.AppCore.ServiceManager.ServiceDescriptor __obj = obj as global::NorveVia.Platform.NativeInterop.Eka.AppCore.ServiceManager.ServiceDescriptor;
            if (__obj == null)
            {
                return false;
            }

            bool __retres;
            // base.Equals is a non-virtual call to ComponentDescriptor.Equals, so it does not loop
            // back here. If the inherited fields differ, no service field is read.
            if (base.Equals(__obj) && this.ServiceKey==__obj.ServiceKey && this.ServiceName==__obj.ServiceName && this.BasesUpdateCategoryName==__obj.BasesUpdateCategoryName && this.ControlFlags==__obj.ControlFlags)
            {
                __retres = true;
            }
            else
            {
                __retres = false;
            }

            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return __retres;
        }
    }
}
#pragma warning restore 1591
