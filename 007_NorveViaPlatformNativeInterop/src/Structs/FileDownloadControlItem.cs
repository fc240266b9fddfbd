/*
 * Adds one unsigned 32-bit field, ContentCategory at 40+4, to what EnabledStrItem provides, giving
 * a 48-byte record whose last bytes, 44 to 48, are read by no accessor. With no constructors
 * declared, the class gets the language's public parameterless one.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.ExceptionServices;
    using NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 0xFADA200, Size = 48)]
    public class FileDownloadControlItem : EnabledStrItem
    {
        public virtual uint ContentCategory
        {
            get
            {
                var ret = NativeInteropCore.GetUint32Property(Holder, 40UL, 4, 0);
                GC.KeepAlive(this);
                return ret;
            }

            set
            {
                NativeInteropCore.SetUint32Property(value, Holder, 40UL, 4);
                GC.KeepAlive(this);
            }
        }

    }
}
