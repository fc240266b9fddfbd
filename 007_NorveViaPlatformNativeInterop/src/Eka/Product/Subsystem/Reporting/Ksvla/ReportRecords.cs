/*
 * Managed wrappers for four status reports that derive directly from ReportRecord. Each exposes
 * its native struct through ToNativePointer and overrides Equals to run ReportRecord's check first
 * and then its own fields. ViisConnectionStatusReport adds Status and ServiceAddress,
 * SvmConnectionStatusReport adds Status and Address, and the other two compare nothing further.
 * Comparisons stop at the first mismatch, and both objects stay reachable until the result is
 * returned.
 */
#nullable disable

using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Ksvla;

[NativeStructInfo(Id = 1255429486)]
public partial class ViisConnectionStatusReport : ReportRecord, IUnknownStruct
{
    /// <summary>
    /// Unchecked cast of GetNativeValue's result to this class's native struct pointer.
    /// </summary>
    unsafe internal global::product.subsystem.reporting.ksvla.ViisConnectionStatusReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.ksvla.ViisConnectionStatusReport*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        // Anything that is not this class or derived from it makes the cast give null and Equals
        // return false.
        var other = obj as ViisConnectionStatusReport;
        if (other == null)
        {
            return false;
        }
        
        var result = false;
        // Because && short-circuits, Status is never read if ReportRecord's check fails. Example:
        // equal base data with different Status values returns false without reading
        // ServiceAddress.
        if (base.Equals(other) && Status == other.Status)
        {
            var otherServiceAddress = other.ServiceAddress;
            if (ServiceAddress == otherServiceAddress)
            {
                result = true;
            }
        }

        // Holds both objects reachable until the comparison is done, so neither can be collected
        // while it runs.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}



[NativeStructInfo(Id = 3935243212)]
public partial class SvmConnectionStatusReport : ReportRecord, IUnknownStruct
{
    unsafe internal global::product.subsystem.reporting.ksvla.SvmConnectionStatusReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.ksvla.SvmConnectionStatusReport*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        var other = obj as SvmConnectionStatusReport;
        if (other == null)
        {
            return false;
        }
        
        var result = false;
        // Same order as the Viis report: base data, then Status, then Address compared with ==.
        if (base.Equals(other) && Status == other.Status)
        {
            var otherAddress = other.Address;
            if (Address == otherAddress)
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



/// <summary>
/// This class is not partial, so it declares nothing besides these two members. Two instances are
/// therefore equal exactly when the argument passes the type check and ReportRecord.Equals agrees.
/// </summary>
[NativeStructInfo(Id = 2063555430)]
public class VirtualMachineImageStatusReport : ReportRecord, IUnknownStruct
{
    unsafe internal global::product.subsystem.reporting.ksvla.VirtualMachineImageStatusReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.ksvla.VirtualMachineImageStatusReport*)GetNativeValue();
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        var other = obj as VirtualMachineImageStatusReport;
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



/// <summary>
/// Like VirtualMachineImageStatusReport, this class is complete as shown and adds no data. Only the
/// type check and ReportRecord's check decide equality.
/// </summary>
[NativeStructInfo(Id = 2855616206)]
public class SvmLicenseTypeReport : ReportRecord, IUnknownStruct
{
    /// <summary>
    /// Reinterprets the native value as this report's struct without any run-time check.
    /// </summary>
    unsafe internal global::product.subsystem.reporting.ksvla.SvmLicenseTypeReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.ksvla.SvmLicenseTypeReport*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }
        
        var other = obj as SvmLicenseTypeReport;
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
