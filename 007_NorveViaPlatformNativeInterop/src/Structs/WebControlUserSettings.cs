/*
 * Presents a 152-byte native record of settings: flags, two category arrays, three lists of
 * records based on WebControlListItem, and a cache size. Each property reads or writes a fixed
 * slot of Holder through NativeInteropCore, with getters passing ordinals 0 to 13 in declaration
 * order. List and array properties have no setter, so those fields are reached only through the
 * returned IExtendedList.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;

    /// <summary>
    /// Layout: Enabled 16, BlockOther 20, SelectAll 24, SelectedCategories 32+16, UseWhiteList 48,
    /// WhiteList 56+16, UseBlackList 72, BlackList 80+16, UseBlackWhiteList 96, BlackWhiteList
    /// 104+16, useVerdictCache 120, maxVerdictCacheSize 124, StrictProhibitedCategories 128+16,
    /// enableWebActivityNotifications 144, with 4 bytes for each flag. Bytes 28 to 32, 52 to 56, 76
    /// to 80, 100 to 104 and 148 to 152 are read by no accessor.
    /// </summary>
    [NativeStructInfo(Id = 0xFADAA00, Size = 152)]
    public class WebControlUserSettings : PragueStruct
    {
        /// <summary>
        /// Wraps an existing holder, so the properties work on that holder's memory.
        /// </summary>
        internal WebControlUserSettings(IStructHolder holder) : base(holder)
        {
        }

        protected WebControlUserSettings(uint id) : base(id)
        {
        }

        public WebControlUserSettings() : base(0xFADAA00)
        {
        }


        public virtual bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var ret = NativeInteropCore.GetBooleanProperty(Holder, 16UL, 4, 0);
                GC.KeepAlive(this);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropCore.SetBooleanProperty(value, Holder, 16UL, 4);
                GC.KeepAlive(this);
            }
        }


        public virtual bool BlockOther
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The flags at 16, 20 and 24 sit in adjacent 4-byte slots with no gap between
                // them.
                var ret = NativeInteropCore.GetBooleanProperty(Holder, 20UL, 4, 1);
                GC.KeepAlive(this);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropCore.SetBooleanProperty(value, Holder, 20UL, 4);
                GC.KeepAlive(this);
            }
        }


        public virtual bool SelectAll
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var ret = NativeInteropCore.GetBooleanProperty(Holder, 24UL, 4, 2);
                GC.KeepAlive(this);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropCore.SetBooleanProperty(value, Holder, 24UL, 4);
                GC.KeepAlive(this);
            }
        }


        public virtual IExtendedList<uint> SelectedCategories
        {
            get
            {
                // Read as a plain uint array rather than as nested records; the same call reads
                // StrictProhibitedCategories at offset 128.
                var ret = NativeInteropCore.GetArrayProperty<uint>(Holder, 32UL, 16UL, 3);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public virtual bool UseWhiteList
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var ret = NativeInteropCore.GetBooleanProperty(Holder, 48UL, 4, 4);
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

        public virtual IExtendedList<WebControlListItem> WhiteList
        {
            get
            {
                // WhiteList and BlackList both hold WebControlListItem, while BlackWhiteList uses
                // the derived WebControlBlackWhiteListItem; each list sits 8 bytes after its Use
                // flag, e.g. 48 to 56 here.
                var ret = NativeInteropCore.GetStructFieldArray<WebControlListItem>(Holder, 56UL, 16UL, 5);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public virtual bool UseBlackList
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var ret = NativeInteropCore.GetBooleanProperty(Holder, 72UL, 4, 6);
                GC.KeepAlive(this);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropCore.SetBooleanProperty(value, Holder, 72UL, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual IExtendedList<WebControlListItem> BlackList
        {
            get
            {
                var ret = NativeInteropCore.GetStructFieldArray<WebControlListItem>(Holder, 80UL, 16UL, 7);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public virtual bool UseBlackWhiteList
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var ret = NativeInteropCore.GetBooleanProperty(Holder, 96UL, 4, 8);
                GC.KeepAlive(this);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropCore.SetBooleanProperty(value, Holder, 96UL, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual IExtendedList<WebControlBlackWhiteListItem> BlackWhiteList
        {
            get
            {
                // Elements are WebControlBlackWhiteListItem, 56 bytes each by their attribute,
                // which adds Blocked and needExpandMask to the base item.
                var ret = NativeInteropCore.GetStructFieldArray<WebControlBlackWhiteListItem>(Holder, 104UL, 16UL, 9);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public virtual bool useVerdictCache
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var ret = NativeInteropCore.GetBooleanProperty(Holder, 120UL, 4, 10);
                GC.KeepAlive(this);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropCore.SetBooleanProperty(value, Holder, 120UL, 4);
                GC.KeepAlive(this);
            }
        }


        public virtual uint maxVerdictCacheSize
        {
            get
            {
                // An unsigned 32-bit count placed straight after the useVerdictCache flag at 120;
                // the accessor passes values through unchanged, so 0 is taken like any other uint.
                var ret = NativeInteropCore.GetUint32Property(Holder, 124UL, 4, 11);
                GC.KeepAlive(this);
                return ret;
            }

            set
            {
                NativeInteropCore.SetUint32Property(value, Holder, 124UL, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual IExtendedList<uint> StrictProhibitedCategories
        {
            get
            {
                var ret = NativeInteropCore.GetArrayProperty<uint>(Holder, 128UL, 16UL, 12);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public virtual bool enableWebActivityNotifications
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // This is the last slot that any accessor touches, 144 to 148; the record runs 4
                // more bytes to reach Size 152.
                var ret = NativeInteropCore.GetBooleanProperty(Holder, 144UL, 4, 13);
                GC.KeepAlive(this);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropCore.SetBooleanProperty(value, Holder, 144UL, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
