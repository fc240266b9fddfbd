/*
 * Wraps the SiemTelemetry connection reports. SiemConnectionReport builds on ReportRecord and
 * compares IpAddress, and four reports extend it. The derived Equals methods reach that comparison
 * through base.Equals before checking anything of their own. Only SiemWrongCertificateAgentReport
 * has its own field, Reason. The non-partial subclasses are complete as shown and carry no extra
 * data, so their Equals differs from the base only in the stricter type check. Every Equals
 * rejects null and keeps both objects reachable until it returns.
 */
#nullable disable

using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.SiemTelemetry;

[NativeStructInfo(Id = 3798737764)]
public partial class SiemConnectionReport : ReportRecord, IUnknownStruct
{
    /// <summary>
    /// Reinterprets GetNativeValue's result as a pointer to the native SiemConnectionReport. The
    /// cast is not checked at run time.
    /// </summary>
    unsafe internal global::product.subsystem.reporting.siem_telemetry.SiemConnectionReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.siem_telemetry.SiemConnectionReport*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        // Any report derived from SiemConnectionReport passes this cast, which is what lets the
        // subclasses call it through base.Equals.
        var other = obj as SiemConnectionReport;
        if (other == null)
        {
            return false;
        }
        
        var result = false;
        // The base data must match before IpAddress is read and compared with ==. Either mismatch
        // leaves result false.
        if (base.Equals(other))
        {
            var otherIpAddress = other.IpAddress;
            if (IpAddress == otherIpAddress)
            {
                result = true;
            }
        }

        // Prevents this and obj from being collected, and their finalizers from running, before
        // the comparison finishes.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}



/// <summary>
/// Not partial, and it adds no fields. Two instances match when ReportRecord's data and IpAddress
/// match and the argument is this class or derived from it.
/// </summary>
[NativeStructInfo(Id = 2525476597)]
public class SiemServerConnectionErrorReport : SiemConnectionReport, IUnknownStruct
{
    unsafe internal global::product.subsystem.reporting.siem_telemetry.SiemServerConnectionErrorReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.siem_telemetry.SiemServerConnectionErrorReport*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        var other = obj as SiemServerConnectionErrorReport;
        if (other == null)
        {
            return false;
        }
        
        // Delegates fully to SiemConnectionReport once the argument has passed this class's cast.
        var result = base.Equals(other);
        
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}



/// <summary>
/// Complete as shown. Its Equals uses the same rule as the server connection error report, but the
/// cast keeps those two classes from ever matching each other.
/// </summary>
[NativeStructInfo(Id = 3314379763)]
public class SiemWrongCertificateServerReport : SiemConnectionReport, IUnknownStruct
{
    unsafe internal global::product.subsystem.reporting.siem_telemetry.SiemWrongCertificateServerReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.siem_telemetry.SiemWrongCertificateServerReport*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        var other = obj as SiemWrongCertificateServerReport;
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



[NativeStructInfo(Id = 505211368)]
public partial class SiemWrongCertificateAgentReport : SiemConnectionReport, IUnknownStruct
{
    unsafe internal global::product.subsystem.reporting.siem_telemetry.SiemWrongCertificateAgentReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.siem_telemetry.SiemWrongCertificateAgentReport*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        var other = obj as SiemWrongCertificateAgentReport;
        if (other == null)
        {
            return false;
        }
        
        var result = false;
        // Short-circuits, so Reason is read only when SiemConnectionReport.Equals returned true.
        // Example: equal IpAddress and base data but different Reason values give false.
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
/// Declares no data of its own. Equality is the type check plus SiemConnectionReport's comparison.
/// </summary>
[NativeStructInfo(Id = 1881947693)]
public class SiemSuccessfullyConnectedReport : SiemConnectionReport, IUnknownStruct
{
    unsafe internal global::product.subsystem.reporting.siem_telemetry.SiemSuccessfullyConnectedReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.siem_telemetry.SiemSuccessfullyConnectedReport*)GetNativeValue();
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        var other = obj as SiemSuccessfullyConnectedReport;
        if (other == null)
        {
            return false;
        }
        
        // The result is the base verdict on ReportRecord's data and IpAddress.
        var result = base.Equals(other);
        
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}
