namespace NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
#nullable enable
#pragma warning disable CS1591


[NativeStructInfo(Id = 0xF5200U, Size = 0x68U)]
public class ScanSettings : TaskSettings
{

    public virtual UInt32 ScanFilter
    {
        get
        {
            UInt32 tmp = vms(Holder, 64UL, 4UL, 0UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmr(value, Holder, 64UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean ScanPacked
    {
        get
        {
            Boolean tmp = vmq(Holder, 68UL, 4UL, 1UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 68UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean ScanArchived
    {
        get
        {
            Boolean tmp = vmq(Holder, 72UL, 4UL, 2UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 72UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean ScanSFXArchived
    {
        get
        {
            Boolean tmp = vmq(Holder, 76UL, 4UL, 3UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 76UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean ScanMailBases
    {
        get
        {
            Boolean tmp = vmq(Holder, 80UL, 4UL, 4UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 80UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean ScanPlainMail
    {
        get
        {
            Boolean tmp = vmq(Holder, 84UL, 4UL, 5UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 84UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean ScanOLE
    {
        get
        {
            Boolean tmp = vmq(Holder, 88UL, 1UL, 6UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 88UL, 1UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean ScanThreats
    {
        get
        {
            Boolean tmp = vmq(Holder, 92UL, 4UL, 7UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 92UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean ScanVulnerability
    {
        get
        {
            Boolean tmp = vmq(Holder, 96UL, 4UL, 8UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 96UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean ScanOfficeArchives
    {
        get
        {
            Boolean tmp = vmq(Holder, 89UL, 1UL, 9UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 89UL, 1UL);
            GC.KeepAlive(this);
        }
    }
    public virtual Boolean ScanOrdinaryArchives
    {
        get
        {
            Boolean tmp = vmq(Holder, 90UL, 1UL, 10UL);
            GC.KeepAlive(this);
            return tmp;
        }
        set
        {
            vmp(value, Holder, 90UL, 1UL);
            GC.KeepAlive(this);
        }
    }
}
#nullable restore
#pragma warning restore CS1591
