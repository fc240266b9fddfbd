namespace NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
#nullable enable
#pragma warning disable CS1591


[NativeStructInfo(Id = 0xF2500U, Size = 0x98U)]
public  class ObjectInfo : TaskHeader
{

    public virtual UInt32 ScanType
    {
        get
        {
            UInt32 tmp = vms(Holder, 80UL, 4UL, 0UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmr(value, Holder, 80UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual UInt32 ObjectType
    {
        get
        {
            UInt32 tmp = vms(Holder, 84UL, 4UL, 1UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmr(value, Holder, 84UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual UInt32 ObjectStatus
    {
        get
        {
            UInt32 tmp = vms(Holder, 88UL, 4UL, 2UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmr(value, Holder, 88UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual UInt32 ObjectInfo3
    {
        get
        {
            UInt32 tmp = vms(Holder, 92UL, 4UL, 3UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmr(value, Holder, 92UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual String? ObjectName
    {
        get
        {
            String? tmp = vmo(Holder, 96UL, 16UL, 4UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmn(value, Holder, 96UL, 16UL);
            GC.KeepAlive(this);
        }
    }
    public virtual String? ObjectShortName
    {
        get
        {
            String? tmp = vmo(Holder, 112UL, 16UL, 5UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmn(value, Holder, 112UL, 16UL);
            GC.KeepAlive(this);
        }
    }
    public virtual String? AttachmentName
    {
        get
        {
            String? tmp = vmo(Holder, 128UL, 16UL, 6UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmn(value, Holder, 128UL, 16UL);
            GC.KeepAlive(this);
        }
    }
    public virtual UInt32 ObjectInfo7
    {
        get
        {
            UInt32 tmp = vms(Holder, 144UL, 4UL, 7UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmr(value, Holder, 144UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual UInt32 VisibilityToUser
    {
        get
        {
            UInt32 tmp = vms(Holder, 148UL, 4UL, 8UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmr(value, Holder, 148UL, 4UL);
            GC.KeepAlive(this);
        }
    }
}
#nullable restore
#pragma warning restore CS1591
