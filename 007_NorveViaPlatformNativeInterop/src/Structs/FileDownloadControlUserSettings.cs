/*
 * Presents a 40-byte native record made of an on/off flag and a list of FileDownloadControlItem
 * records, reading and writing Holder through NativeInteropCore. Enabled uses 16+4 and Items
 * 24+16, ending at Size 40; bytes 20 to 24 are read by no accessor.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 0xFADA300, Size = 40)]
    public class FileDownloadControlUserSettings : PragueStruct
    {
        internal FileDownloadControlUserSettings(IStructHolder holder) : base(holder)
        {
        }

        protected FileDownloadControlUserSettings(uint id) : base(id)
        {
        }

        public FileDownloadControlUserSettings() : base(0xFADA300)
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




        public virtual IExtendedList<FileDownloadControlItem> Items
        {
            get
            {
                // No setter exists, so the list slot is reached only through the returned
                // IExtendedList; each element is a 48-byte FileDownloadControlItem by its own
                // attribute.
                var ret = NativeInteropCore.GetStructFieldArray<FileDownloadControlItem>(Holder, 24UL, 16UL, 1);
                GC.KeepAlive(this);
                return ret;
            }
        }
    }
}
