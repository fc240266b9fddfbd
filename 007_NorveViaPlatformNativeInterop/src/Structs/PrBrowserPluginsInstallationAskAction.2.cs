/*
 * Extends the TaskHeader layout with four uints and a bool at offsets 80 to 99 of a 104-byte
 * block. Each is read and written through Holder, and each accessor ends with GC.KeepAlive(this).
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using NorveVia.Platform.NativeInterop.Details;
    using System;
    using System.Runtime.InteropServices;

    [NativeStructInfo(Id = 0x306F3B9F, Size = 104)]
    public unsafe partial class PrBrowserPluginsInstallationAskAction : TaskHeader
    {
        public virtual uint ResultAction
        {
            get
            {
                // Slot index and position differ here. ResultAction has index 0 at offset 84,
                // while BrowserId has index 1 at offset 80, so the index follows declaration
                // order, not offset order.
                uint __ret =  vms(Holder, 84, 4, 0);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                vmr(value, Holder, 84, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual uint BrowserId
        {
            get
            {
                uint __ret =  vms(Holder, 80, 4, 1);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                vmr(value, Holder, 80, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual uint UiPid
        {
            get
            {
                // UiPid and SessionId are stored as raw uints, and nothing here checks them.
                uint __ret =  vms(Holder, 88, 4, 2);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                vmr(value, Holder, 88, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual uint SessionId
        {
            get
            {
                uint __ret =  vms(Holder, 92, 4, 3);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                vmr(value, Holder, 92, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool IsGenericAlert
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // This bool takes a 4-byte slot, so 96 + 4 = 100, leaving bytes 100 to 103
                // unmapped below Size 104.
                bool __ret =  vmq(Holder, 96, 4, 4);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 96, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
