/*
 * Presents an 88-byte native record holding a switch, two lists of nested records and some flag
 * and value pairs, through properties that read and write fixed slots of Holder via
 * NativeInteropCore. Getters pass the field's ordinal, 0 to 6 in declaration order. The three list
 * properties have no setter, so those fields are reached only through the returned IExtendedList.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;

    /// <summary>
    /// Layout: Enabled 16+4, Applications 24+16, ApplicationCategories 40+16, EnableAgeRequirements
    /// 56+4, AgeRequirements 60+4, EnableBlockedContentCategories 64+4, BlockedCategories 72+16,
    /// ending at Size 88; bytes 20 to 24 and 68 to 72 are read by no accessor.
    /// </summary>
    [NativeStructInfo(Id = 0xFADB000, Size = 88)]
    public class AppControlUserSettings : PragueStruct
    {
        internal AppControlUserSettings(IStructHolder holder) : base(holder)
        {
        }

        protected AppControlUserSettings(uint id) : base(id)
        {
        }

        public AppControlUserSettings() : base(0xFADB000)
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


        public virtual IExtendedList<AppControlAppSettings> Applications
        {
            get
            {
                // The 16UL is the width of the list slot in this record, not the size of each
                // AppControlAppSettings element, which is 560 bytes by its own attribute.
                var ret = NativeInteropCore.GetStructFieldArray<AppControlAppSettings>(Holder, 24UL, 16UL, 1);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public virtual IExtendedList<AppControlAppCategorySettings> ApplicationCategories
        {
            get
            {
                var ret = NativeInteropCore.GetStructFieldArray<AppControlAppCategorySettings>(Holder, 40UL, 16UL, 2);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public virtual bool EnableAgeRequirements
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var ret = NativeInteropCore.GetBooleanProperty(Holder, 56UL, 4, 3);
                GC.KeepAlive(this);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropCore.SetBooleanProperty(value, Holder, 56UL, 4);
                GC.KeepAlive(this);
            }
        }


        public virtual uint AgeRequirements
        {
            get
            {
                // Stored as an unsigned 32-bit value, and the accessor passes values through
                // unchanged, so any uint from 0 to 4294967295 is taken here.
                var ret = NativeInteropCore.GetUint32Property(Holder, 60UL, 4, 4);
                GC.KeepAlive(this);
                return ret;
            }

            set
            {
                NativeInteropCore.SetUint32Property(value, Holder, 60UL, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual bool EnableBlockedContentCategories
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var ret = NativeInteropCore.GetBooleanProperty(Holder, 64UL, 4, 5);
                GC.KeepAlive(this);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropCore.SetBooleanProperty(value, Holder, 64UL, 4);
                GC.KeepAlive(this);
            }
        }


        public virtual IExtendedList<uint> BlockedCategories
        {
            get
            {
                // Reads the slot as an array of plain uint values rather than nested records,
                // using GetArrayProperty.
                var ret = NativeInteropCore.GetArrayProperty<uint>(Holder, 72UL, 16UL, 6);
                GC.KeepAlive(this);
                return ret;
            }
        }
    }
}
