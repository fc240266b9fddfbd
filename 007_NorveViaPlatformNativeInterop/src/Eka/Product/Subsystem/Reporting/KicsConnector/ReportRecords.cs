/*
 * Wraps the KicsConnector reports as managed classes that can hand out a typed pointer to their
 * native struct and compare themselves with another report by value. KicsConnectionReport extends
 * ReportRecord and adds an IpAddress check. The four classes derived from it call that Equals
 * first and then compare their own fields, so a match needs ReportRecord's check, IpAddress and
 * the derived fields to agree. Every Equals returns false for null and for any object that is
 * neither its class nor derived from it. Every Equals also keeps both objects reachable until it
 * returns.
 */
#nullable disable

using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KicsConnector;

[NativeStructInfo(Id = 3346563997)]
public partial class KicsConnectionReport : ReportRecord, IUnknownStruct
{
    /// <summary>
    /// Casts whatever GetNativeValue returns to a pointer to the matching native struct. The cast
    /// is not checked at run time, so changing this struct type without changing the class would
    /// give a pointer with the wrong layout.
    /// </summary>
    unsafe internal global::product.subsystem.reporting.kics_connector.KicsConnectionReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.kics_connector.KicsConnectionReport*)GetNativeValue();
    }

    /// <summary>
    /// Marshals the result as a one-byte boolean wherever this return value crosses into native
    /// code.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        // The as cast gives null for any object that is neither this class nor derived from it, so
        // such objects never compare equal. A derived report, such as
        // KicsServerConnectionErrorReport, does pass this cast.
        var other = obj as KicsConnectionReport;
        if (other == null)
        {
            return false;
        }
        
        var result = false;
        // ReportRecord's check runs first. IpAddress is read and compared with == only when that
        // check succeeds, and a mismatch there leaves result false.
        if (base.Equals(other))
        {
            var otherIpAddress = other.IpAddress;
            if (IpAddress == otherIpAddress)
            {
                result = true;
            }
        }

        // GC.KeepAlive keeps this and obj reachable up to this point, so neither object can be
        // collected, nor its finalizer run, while the comparison above may still be using them.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}



[NativeStructInfo(Id = 2381027970)]
public partial class KicsServerConnectionErrorReport : KicsConnectionReport, IUnknownStruct
{
    /// <summary>
    /// Same unchecked cast as in KicsConnectionReport, here to this class's own native struct type.
    /// </summary>
    unsafe internal global::product.subsystem.reporting.kics_connector.KicsServerConnectionErrorReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.kics_connector.KicsServerConnectionErrorReport*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        var other = obj as KicsServerConnectionErrorReport;
        if (other == null)
        {
            return false;
        }
        
        var result = false;
        // Calling KicsConnectionReport.Equals here means ReportRecord's data and IpAddress are
        // matched before DataDiodeProtocol is even read.
        if (base.Equals(other))
        {
            var otherDataDiodeProtocol = other.DataDiodeProtocol;
            if (DataDiodeProtocol == otherDataDiodeProtocol)
            {
                result = true;
            }
        }

        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}



[NativeStructInfo(Id = 200794944)]
public partial class KicsWrongCertificateServerReport : KicsConnectionReport, IUnknownStruct
{
    unsafe internal global::product.subsystem.reporting.kics_connector.KicsWrongCertificateServerReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.kics_connector.KicsWrongCertificateServerReport*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        var other = obj as KicsWrongCertificateServerReport;
        if (other == null)
        {
            return false;
        }
        
        var result = false;
        // The equality rule is the same as for KicsServerConnectionErrorReport: base data,
        // IpAddress, then DataDiodeProtocol. The as cast still keeps the two classes from matching
        // each other.
        if (base.Equals(other))
        {
            var otherDataDiodeProtocol = other.DataDiodeProtocol;
            if (DataDiodeProtocol == otherDataDiodeProtocol)
            {
                result = true;
            }
        }

        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}



[NativeStructInfo(Id = 91276703)]
public partial class KicsWrongCertificateAgentReport : KicsConnectionReport, IUnknownStruct
{
    unsafe internal global::product.subsystem.reporting.kics_connector.KicsWrongCertificateAgentReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.kics_connector.KicsWrongCertificateAgentReport*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        var other = obj as KicsWrongCertificateAgentReport;
        if (other == null)
        {
            return false;
        }
        
        var result = false;
        if (base.Equals(other))
        {
            var otherDataDiodeProtocol = other.DataDiodeProtocol;
            // Reason is checked only after DataDiodeProtocol matches. Example: two agent reports
            // with equal base data, IpAddress and DataDiodeProtocol but different Reason values
            // fail here, so Equals returns false.
            if (DataDiodeProtocol == otherDataDiodeProtocol && Reason == other.Reason)
            {
                result = true;
            }
        }

        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}



[NativeStructInfo(Id = 1799361114)]
public partial class KicsSuccessfullyConnectedReport : KicsConnectionReport, IUnknownStruct
{
    unsafe internal global::product.subsystem.reporting.kics_connector.KicsSuccessfullyConnectedReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.kics_connector.KicsSuccessfullyConnectedReport*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        var other = obj as KicsSuccessfullyConnectedReport;
        if (other == null)
        {
            return false;
        }
        
        var result = false;
        // A successful-connection report matches only on base data, IpAddress and
        // DataDiodeProtocol, checked in that order.
        if (base.Equals(other))
        {
            var otherDataDiodeProtocol = other.DataDiodeProtocol;
            if (DataDiodeProtocol == otherDataDiodeProtocol)
            {
                result = true;
            }
        }

        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}
