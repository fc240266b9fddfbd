/*
 * Adds three fields for another product at byte offsets 96, 108 and 112 of a 120-byte native
 * struct that extends AskLicenseGuiAction's layout. Each accessor works directly on the memory
 * behind Holder and calls GC.KeepAlive so that this object cannot be collected while the raw
 * memory is in use.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Argument of the 'AskActivateReservedCode' action.
    /// </summary>
    [NativeStructInfo(Id = 0x00130600U, Size = 120U)]
    public class AskActivateReservedCodeGuiAction : AskLicenseGuiAction
    {

        #region Fields

        /// <summary>
        /// Type of the other product.
        /// </summary>
        public virtual string OtherProductType
        {
            get
            {
                // The string occupies 12 bytes starting at offset 96, which ends exactly where
                // OtherTierId begins at 108.
                unsafe { var ret = NativeModule.GetStringField(Holder, 96U, 12U, 0U); GC.KeepAlive(this); return ret; }
            }
            set
            {
                unsafe { NativeModule.SetStringField(value, Holder, 96U, 12U); GC.KeepAlive(this); }
            }
        }

        /// <summary>
        /// Tier Identifier of the other product.
        /// </summary>
        public virtual uint OtherTierId
        {
            get
            {
                // The field is read as an Int32 and then cast, so the bits are reinterpreted; for
                // example, -1 is returned as 4294967295.
                unsafe { var ret = *(System.Int32*)((nint)Holder.GetValue() + 108); GC.KeepAlive(this); return (uint) ret; }
            }
            set
            {
                unsafe { NativeModule.SetUInt32Field(value, Holder, 108U, 4U); GC.KeepAlive(this); }
            }
        }

        /// <summary>
        /// Is the reserved code is valid for the other product.
        /// </summary>
        public virtual bool IsReservedCodeForOtherProduct
        {
            [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // Any nonzero byte at offset 112 reads as true, not just 1.
                unsafe { var ret = *(System.Byte*)((nint)Holder.GetValue() + 112) != 0; GC.KeepAlive(this); return ret; }
            }
            [param: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                // The field is written as a single byte, matching the one-byte read in the getter.
                unsafe { NativeModule.SetBooleanField(value, Holder, 112U, 1U); GC.KeepAlive(this); }
            }
        }

        #endregion Fields

    }
}
