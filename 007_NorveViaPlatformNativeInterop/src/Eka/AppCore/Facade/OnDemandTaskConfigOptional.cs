/*
 * Extends OnDemandTaskConfig with an Options member under struct id 91748340, reusing the base
 * wrapper's pointer handling. AsNativePointer only changes the pointer type, and Equals adds an
 * Options check after the full base comparison.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 91748340u)]
    public partial class OnDemandTaskConfigOptional : global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskConfig, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe app_core.facade.OnDemandTaskConfigOptional* AsNativePointer()
        {
            return (app_core.facade.OnDemandTaskConfigOptional*)GetNativeValue();
        }
        
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            // The cast is to this derived type, so a plain OnDemandTaskConfig yields false here,
            // even though the base class's Equals would accept an instance of this type.
            global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskConfigOptional nativeobj = (obj as global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskConfigOptional);
            if ((nativeobj == null))
            {
                return false;
            }
            bool result;
            // base.Equals runs the whole OnDemandTaskConfig comparison, native check included, and
            // Options is compared with == only when that succeeds.
            if ((base.Equals(nativeobj) 
                        && (this.Options == nativeobj.Options)))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }

    }
}
