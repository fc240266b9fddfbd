namespace NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
#nullable enable
#pragma warning disable CS1591


[NativeStructInfo(Id = 0xF1A00U, Size = 0x38U)]
public class ForUnchangedObjects : PragueStruct
{
    internal ForUnchangedObjects(IStructHolder holder) : base(holder) { }
    protected ForUnchangedObjects(UInt32 id) : base(id) { }
    public ForUnchangedObjects() : base(0xF1A00U)
    {
    }
    public virtual UInt32 ScanFilter
    {
        get
        {
            UInt32 tmp = vms(Holder, 16UL, 4UL, 0UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmr(value, Holder, 16UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean ScanPacked
    {
        get
        {
            Boolean tmp = vmq(Holder, 20UL, 4UL, 1UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 20UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean ScanArchived
    {
        get
        {
            Boolean tmp = vmq(Holder, 24UL, 4UL, 2UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 24UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean ScanSFXArchived
    {
        get
        {
            Boolean tmp = vmq(Holder, 28UL, 4UL, 3UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 28UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean ScanMailBases
    {
        get
        {
            Boolean tmp = vmq(Holder, 32UL, 4UL, 4UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 32UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean ScanPlainMail
    {
        get
        {
            Boolean tmp = vmq(Holder, 36UL, 4UL, 5UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 36UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean ScanOLE
    {
        get
        {
            Boolean tmp = vmq(Holder, 40UL, 1UL, 6UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 40UL, 1UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean ScanThreats
    {
        get
        {
            Boolean tmp = vmq(Holder, 44UL, 4UL, 7UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 44UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean ScanVulnerability
    {
        get
        {
            Boolean tmp = vmq(Holder, 48UL, 4UL, 8UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 48UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean ScanOfficeArchives
    {
        get
        {
            Boolean tmp = vmq(Holder, 41UL, 1UL, 9UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 41UL, 1UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean ScanOrdinaryArchives
    {
        get
        {
            Boolean tmp = vmq(Holder, 42UL, 1UL, 10UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 42UL, 1UL);
            GC.KeepAlive(this);
        }
    }
}
#nullable restore
#pragma warning restore CS1591
