/*
 * Wraps a native keyboard-authorization settings struct and gives access to its fields through
 * wrappers built on demand over the same memory and holder. The Enabled getter builds a new
 * wrapper each time and points it at the start of the struct. Equals compares five members in turn
 * through their own Equals. The protected constructors let a derived type keep this layout while
 * passing a different struct id to the base.
 */
#pragma warning disable 1591
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using NorveVia.Platform.NativeInterop.Details;

using OSS = NorveVia.UI.Framework.Eka.NativeStructs.OptionalStructScheme;
using NorveVia.UI.Framework.Eka.NativeStructs;

using CLID = System.UInt32;
using HASHKEY = NorveVia.Platform.NativeInterop.Details.HashKey;



namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KeyboardAuthorization
{
    [NativeStructInfo(Id = 0x0caf9927)]
    public unsafe partial class Settings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Builds the wrapper from a holder alone, tagged with the struct id from the attribute.
        /// </summary>
        internal Settings(IStructHolder holder) : base(holder, 0x0caf9927)  { }


        /// <summary>
        /// Wraps an existing native struct at pointer inside memory tied to owner.
        /// </summary>
        internal Settings(IStructHolder owner, void* pointer) : base(owner, pointer, 0x0caf9927) { }


        protected Settings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected Settings(IStructHolder holder, uint id) : base(holder, id)  { }



        /// <summary>
        /// Casts the base's value pointer to the native keyboard-authorization struct type for
        /// internal typed access.
        /// </summary>
        internal ksc_settings_compatibility.KeyboardAuthorization.Settings* NativePointer()

        {
            return (ksc_settings_compatibility.KeyboardAuthorization.Settings*)GetNativeValue();
        }

#region Members

        public PolicyValuea0fc73cf Enabled
        {
            get
            {
                var pval = (ksc_settings_compatibility.KeyboardAuthorization.Settings*)GetNativeValue();
                // Enabled sits at offset zero, so its wrapper uses the struct's own address
                // together with the shared m_holder.
                var loc_result = new PolicyValuea0fc73cf(m_holder, (void*)(pval));
                GC.KeepAlive(this);
                return loc_result;        
            }

        }
            
#endregion   

#region Equals&HashCode
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) return false;
            var cmpr_obj = obj as Settings;
            if(cmpr_obj == null) return false;
            // Null or an object of another type returns false; otherwise the five members must all
            // match, and the check stops at the first one that differs, so later members are not
            // read.
            var res = (this.Enabled.Equals(cmpr_obj.Enabled) && this.EnableVirtualKeyboard.Equals(cmpr_obj.EnableVirtualKeyboard) && this.UsbDeviceAuthorizationMaxAttempts.Equals(cmpr_obj.UsbDeviceAuthorizationMaxAttempts) && this.UsbDeviceAuthorizationTimeout.Equals(cmpr_obj.UsbDeviceAuthorizationTimeout) && this.EnableBarcodeAuthorization.Equals(cmpr_obj.EnableBarcodeAuthorization));
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }
#endregion   

    }
}
