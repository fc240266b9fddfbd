/*
 * Wraps three server-binding reports, each a direct ReportRecord subclass with a typed
 * native-pointer accessor and an Equals override. None of the three compares fields of its own
 * here. Equality is whatever ReportRecord.Equals decides, behind a type check. Because of that
 * check, a ProductHasBeenBlockedReport never equals a ProductBindedToKscServerReport, even when
 * their base data is identical. Both objects are held reachable until the result is returned.
 */
#nullable disable

using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KscServerBinding;

[NativeStructInfo(Id = 2400895733)]
public partial class ProductBindedToKscServerReport : ReportRecord, IUnknownStruct
{
    /// <summary>
    /// Reinterprets GetNativeValue's result as this class's native struct pointer. No run-time
    /// check confirms the type.
    /// </summary>
    unsafe internal global::product.subsystem.reporting.ksc_server_binding.ProductBindedToKscServerReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.ksc_server_binding.ProductBindedToKscServerReport*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }
        
        // This cast is the only thing that separates these classes in Equals, since everything
        // else is delegated to ReportRecord.
        var other = obj as ProductBindedToKscServerReport;
        if (other == null)
        {
            return false;
        }
        
        // Once the type check passes, the result comes straight from ReportRecord's comparison.
        var result = base.Equals(other);
        
        // Keeps both wrappers alive until the comparison has finished, so the collector cannot
        // reclaim either one in the middle of it.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}



[NativeStructInfo(Id = 656458479)]
public partial class ProductHasBeenBlockedReport : ReportRecord, IUnknownStruct
{
    unsafe internal global::product.subsystem.reporting.ksc_server_binding.ProductHasBeenBlockedReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.ksc_server_binding.ProductHasBeenBlockedReport*)GetNativeValue();
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }
        
        // Rejects, among others, the binding and rebinding reports in this namespace, which share
        // ReportRecord as a base but not this class.
        var other = obj as ProductHasBeenBlockedReport;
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



[NativeStructInfo(Id = 1190078999)]
public partial class ProductRebindedToKscServerReport : ReportRecord, IUnknownStruct
{
    unsafe internal global::product.subsystem.reporting.ksc_server_binding.ProductRebindedToKscServerReport* ToNativePointer()
    {
        return (global::product.subsystem.reporting.ksc_server_binding.ProductRebindedToKscServerReport*)GetNativeValue();
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }
        
        // A rebinding report never equals a plain binding report, because the cast fails even when
        // ReportRecord's data is the same.
        var other = obj as ProductRebindedToKscServerReport;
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
