// The virtual keyboard record fields that the Equals of UrlMasksListItem.cs and
// UrlCategoryItemEnabledValue.cs compare. The layout is inferred from the callers: each record keeps
// the field its file reads at offset 0 (the mask text, 32 bytes as the other native strings of this
// assembly take; the category value, 4 bytes), and the missing fields follow in the order Equals
// reads them; the creation date is a native datetime_t (seconds since 1970). The real offsets are
// not known.
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard
{
    public partial class UrlMasksListItem
    {
        /// <summary>A new native record, as the secure input exclusions make an entry from.</summary>
        public UrlMasksListItem()
        {
        }

        public unsafe bool ApplyToWholeDomain
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = *(byte*)((nint)GetNativeValue() + 32L) != 0;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(byte*)((nint)GetNativeValue() + 32L) = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }

        public unsafe DateTime CreationDate
        {
            get
            {
                DateTime result = Module1.FromUnixSeconds(*(datetime_t*)((nint)GetNativeValue() + 40L));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(ulong*)((nint)GetNativeValue() + 40L) = Module1.ToUnixSeconds(value);
                GC.KeepAlive(this);
            }
        }
    }

    public partial class UrlCategoryItemEnabledValue
    {
        /// <summary>A new native record, as the secure input categories make an entry from.</summary>
        public UrlCategoryItemEnabledValue()
        {
        }

        public unsafe bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = *(byte*)((nint)GetNativeValue() + 4L) != 0;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(byte*)((nint)GetNativeValue() + 4L) = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard
{
    public partial class UrlMasksListItemEnabledValue
    {
        /// <summary>A new native record, as the secure input exclusions make an entry from.</summary>
        public UrlMasksListItemEnabledValue()
        {
        }

        // The URL mask record that UrlMasksListItemEnabledValue.cs reads at offset 0 takes 48 bytes
        // (the mask text, the whole-domain flag and the creation date above), so the flag follows it.
        public unsafe bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = *(byte*)((nint)GetNativeValue() + 48L) != 0;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(byte*)((nint)GetNativeValue() + 48L) = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }
    }
}
