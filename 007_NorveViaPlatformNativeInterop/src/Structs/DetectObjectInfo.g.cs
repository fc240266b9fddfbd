namespace NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
#nullable enable
#pragma warning disable CS1591


[NativeStructInfo(Id = 0xF2400U, Size = 0x218U)]
public  class DetectObjectInfo : ObjectInfo
{

    public virtual String? DetectName
    {
        get
        {
            String? tmp = vmo(Holder, 152UL, 16UL, 0UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmn(value, Holder, 152UL, 16UL);
            GC.KeepAlive(this);
        }
    }
    public virtual UInt32 DetectType
    {
        get
        {
            UInt32 tmp = vms(Holder, 168UL, 4UL, 1UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmr(value, Holder, 168UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual UInt32 DetectStatus
    {
        get
        {
            UInt32 tmp = vms(Holder, 172UL, 4UL, 2UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmr(value, Holder, 172UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual UInt32 DetectDanger
    {
        get
        {
            UInt32 tmp = vms(Holder, 176UL, 4UL, 3UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmr(value, Holder, 176UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual UInt32 Description
    {
        get
        {
            UInt32 tmp = vms(Holder, 188UL, 4UL, 4UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmr(value, Holder, 188UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual UInt32 ReportTime
    {
        get
        {
            UInt32 tmp = vms(Holder, 224UL, 4UL, 5UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmr(value, Holder, 224UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual String? MachineName
    {
        get
        {
            String? tmp = vmo(Holder, 192UL, 16UL, 6UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmn(value, Holder, 192UL, 16UL);
            GC.KeepAlive(this);
        }
    }
    public virtual String? UserName
    {
        get
        {
            String? tmp = vmo(Holder, 208UL, 16UL, 7UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmn(value, Holder, 208UL, 16UL);
            GC.KeepAlive(this);
        }
    }
    public virtual UInt32 TimeDelta
    {
        get
        {
            UInt32 tmp = vms(Holder, 228UL, 4UL, 8UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmr(value, Holder, 228UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual UInt64 Size
    {
        get
        {
            UInt64 tmp = vmm(Holder, 240UL, 8UL, 9UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vml(value, Holder, 240UL, 8UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean TreatsProcessing
    {
        get
        {
            Boolean tmp = vmq(Holder, 248UL, 4UL, 10UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 248UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual String? PackerName
    {
        get
        {
            String? tmp = vmo(Holder, 256UL, 16UL, 11UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmn(value, Holder, 256UL, 16UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean QuarantineProcessing
    {
        get
        {
            Boolean tmp = vmq(Holder, 272UL, 4UL, 12UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 272UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual UInt64 RecordId
    {
        get
        {
            UInt64 tmp = vmm(Holder, 280UL, 8UL, 13UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vml(value, Holder, 280UL, 8UL);
            GC.KeepAlive(this);
        }
    }
    public virtual UInt32 RecordRevicion
    {
        get
        {
            UInt32 tmp = vms(Holder, 288UL, 4UL, 14UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmr(value, Holder, 288UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual UInt32 RecordType
    {
        get
        {
            UInt32 tmp = vms(Holder, 292UL, 4UL, 15UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmr(value, Holder, 292UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual UInt64 BaseRevision
    {
        get
        {
            UInt64 tmp = vmm(Holder, 296UL, 8UL, 16UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vml(value, Holder, 296UL, 8UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean Curable
    {
        get
        {
            Boolean tmp = vmq(Holder, 304UL, 4UL, 17UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 304UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean MailBase
    {
        get
        {
            Boolean tmp = vmq(Holder, 308UL, 4UL, 18UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 308UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual IExtendedList<UInt32> Categories
    {
        get
        {
            IExtendedList<UInt32> tmp = vmh(Holder, 312UL, 16UL, 19UL);
            GC.KeepAlive(this);
            return tmp;
        }
    }
    public virtual UInt64 ReportTime64
    {
        get
        {
            UInt64 tmp = vmm(Holder, 328UL, 8UL, 20UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vml(value, Holder, 328UL, 8UL);
            GC.KeepAlive(this);
        }
    }
    public virtual IExtendedList<Byte> Md5
    {
        get
        {
            IExtendedList<Byte> tmp = vmg(Holder, 336UL, 16UL, 21UL);
            GC.KeepAlive(this);
            return tmp;
        }
    }
    public virtual IExtendedList<Byte> Sha1
    {
        get
        {
            IExtendedList<Byte> tmp = vmg(Holder, 352UL, 16UL, 22UL);
            GC.KeepAlive(this);
            return tmp;
        }
    }
    public virtual IExtendedList<Byte> Sha256
    {
        get
        {
            IExtendedList<Byte> tmp = vmg(Holder, 368UL, 16UL, 23UL);
            GC.KeepAlive(this);
            return tmp;
        }
    }
    public virtual UInt32 DetectSource
    {
        get
        {
            UInt32 tmp = vms(Holder, 384UL, 4UL, 24UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmr(value, Holder, 384UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual UInt32 DetectFlags
    {
        get
        {
            UInt32 tmp = vms(Holder, 388UL, 4UL, 25UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmr(value, Holder, 388UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual UInt32 VerdictTechnologyClass
    {
        get
        {
            UInt32 tmp = vms(Holder, 392UL, 4UL, 26UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmr(value, Holder, 392UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual UInt32 VerdictStatusFlags
    {
        get
        {
            UInt32 tmp = vms(Holder, 396UL, 4UL, 27UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmr(value, Holder, 396UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual UInt32 ProcessingMode
    {
        get
        {
            UInt32 tmp = vms(Holder, 400UL, 4UL, 28UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmr(value, Holder, 400UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual String? ActorImagePath
    {
        get
        {
            String? tmp = vmo(Holder, 424UL, 16UL, 29UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmn(value, Holder, 424UL, 16UL);
            GC.KeepAlive(this);
        }
    }
    public virtual String? TopObjectName
    {
        get
        {
            String? tmp = vmo(Holder, 440UL, 16UL, 30UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmn(value, Holder, 440UL, 16UL);
            GC.KeepAlive(this);
        }
    }
    public virtual UInt32 DetectSkipReason
    {
        get
        {
            UInt32 tmp = vms(Holder, 460UL, 4UL, 31UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmr(value, Holder, 460UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual UInt32 SessiondId
    {
        get
        {
            UInt32 tmp = vms(Holder, 484UL, 4UL, 32UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmr(value, Holder, 484UL, 4UL);
            GC.KeepAlive(this);
        }
    }
}
#nullable restore
#pragma warning restore CS1591
