#nullable disable
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;


namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
  /// <summary>
  /// Adds no fields of its own. The attribute Id and the id passed to HipsReport are the same
  /// value, so change both together.
  /// </summary>
  [NativeStructInfo(Id = 3593008581U)]
  public class HipsReportByScan(IStructHolder holder) : HipsReport(holder, 3593008581U), IUnknownStruct
  {
    internal unsafe product.subsystem.reporting.HipsReportByScan* v() => (product.subsystem.reporting.HipsReportByScan*) this.m_holder.GetValue();

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      if (!(obj is HipsReportByScan hipsReportByScan))
        return false;
      // Equality is exactly the HipsReport comparison, made after the null and type checks.
      int num = base.Equals((object) hipsReportByScan) ? 1 : 0;
      GC.KeepAlive((object) this);
      GC.KeepAlive(obj);
      return num != 0;
    }
  }
}
