/*
 * Wraps the NdrConnector reports. NdrConnectionReport extends ReportRecord with an IpAddress
 * comparison, and four reports derive from it. Each Equals delegates to its base first, so every
 * derived report needs ReportRecord's check and IpAddress to match. Only
 * NdrWrongCertificateAgentReport adds a field of its own, Reason. The three non-partial subclasses
 * declare nothing beyond a pointer accessor and Equals, so for them the class itself only narrows
 * which objects can match.
 */
#nullable disable

using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.NdrConnector;

[NativeStructInfo(Id = 997785833)]
public partial class NdrConnectionReport : ReportRecord, IUnknownStruct
{
    /// <summary>
    /// Casts GetNativeValue's result to the native NdrConnectionReport pointer. The cast is
    /// unchecked, so the struct type must correspond to this class.
    /// </summary>
    unsafe internal global::product.subsystem.reporting.ndr_connector.NdrConnectionReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.ndr_connector.NdrConnectionReport*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        // The cast accepts this class and every report derived from it, so the subclasses below
        // can reuse this method through base.Equals.
        var other = obj as NdrConnectionReport;
        if (other == null)
        {
            return false;
        }
        
        var result = false;
        // IpAddress is compared with == only after ReportRecord's own check has passed.
        if (base.Equals(other))
        {
            var otherIpAddress = other.IpAddress;
            if (IpAddress == otherIpAddress)
            {
                result = true;
            }
        }

        // Keeps this and obj reachable until the result is ready, which stops the collector from
        // reclaiming either during the comparison.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}



/// <summary>
/// Not partial, so this class holds no data beyond what NdrConnectionReport has. Example: calling
/// Equals on an NdrServerConnectionErrorReport with a plain NdrConnectionReport that has the same
/// IpAddress still returns false, because the cast below fails.
/// </summary>
[NativeStructInfo(Id = 1906121911)]
public class NdrServerConnectionErrorReport : NdrConnectionReport, IUnknownStruct
{
    unsafe internal global::product.subsystem.reporting.ndr_connector.NdrServerConnectionErrorReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.ndr_connector.NdrServerConnectionErrorReport*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        var other = obj as NdrServerConnectionErrorReport;
        if (other == null)
        {
            return false;
        }
        
        // The result is exactly NdrConnectionReport's verdict, that is ReportRecord's data and
        // IpAddress.
        var result = base.Equals(other);
        
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}



/// <summary>
/// Also complete as shown. Equality is the type check plus the base's IpAddress and ReportRecord
/// comparison.
/// </summary>
[NativeStructInfo(Id = 1572360677)]
public class NdrWrongCertificateServerReport : NdrConnectionReport, IUnknownStruct
{
    unsafe internal global::product.subsystem.reporting.ndr_connector.NdrWrongCertificateServerReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.ndr_connector.NdrWrongCertificateServerReport*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        var other = obj as NdrWrongCertificateServerReport;
        if (other == null)
        {
            return false;
        }
        
        var result = base.Equals(other);
        
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}



[NativeStructInfo(Id = 4177937322)]
public partial class NdrWrongCertificateAgentReport : NdrConnectionReport, IUnknownStruct
{
    unsafe internal global::product.subsystem.reporting.ndr_connector.NdrWrongCertificateAgentReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.ndr_connector.NdrWrongCertificateAgentReport*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        var other = obj as NdrWrongCertificateAgentReport;
        if (other == null)
        {
            return false;
        }
        
        var result = false;
        // Reason is compared only when NdrConnectionReport.Equals has matched ReportRecord's data
        // and IpAddress. Equal addresses with different Reason values give false.
        if (base.Equals(other) && Reason == other.Reason)
        {
            result = true;
        }

        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}



/// <summary>
/// Declares no data of its own, so the type check is the only difference from comparing two
/// NdrConnectionReport objects.
/// </summary>
[NativeStructInfo(Id = 2536936559)]
public class NdrSuccessfullyConnectedReport : NdrConnectionReport, IUnknownStruct
{
    unsafe internal global::product.subsystem.reporting.ndr_connector.NdrSuccessfullyConnectedReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.ndr_connector.NdrSuccessfullyConnectedReport*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        var other = obj as NdrSuccessfullyConnectedReport;
        if (other == null)
        {
            return false;
        }
        
        var result = base.Equals(other);
        
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}
