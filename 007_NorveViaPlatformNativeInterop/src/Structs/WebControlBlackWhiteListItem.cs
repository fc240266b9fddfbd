/*
 * Extends WebControlListItem with two bool fields, giving a 56-byte record: Blocked at 48+4 and
 * needExpandMask at 52+4. Offsets below 48 are left to WebControlListItem, and the getters here
 * number their ordinals from 0 again.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 0xFADA000, Size = 56)]
    public class WebControlBlackWhiteListItem : WebControlListItem
    {

        /// <summary>
        /// WebControlUserSettings.BlackWhiteList holds these items, so each entry there has its own
        /// Blocked value, unlike the entries of WhiteList and BlackList.
        /// </summary>
        public virtual bool Blocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var ret = NativeInteropCore.GetBooleanProperty(Holder, 48UL, 4, 0);
                GC.KeepAlive(this);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropCore.SetBooleanProperty(value, Holder, 48UL, 4);
                GC.KeepAlive(this);
            }
        }


        public virtual bool needExpandMask
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var ret = NativeInteropCore.GetBooleanProperty(Holder, 52UL, 4, 1);
                GC.KeepAlive(this);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropCore.SetBooleanProperty(value, Holder, 52UL, 4);
                GC.KeepAlive(this);
            }
        }

    }
}
