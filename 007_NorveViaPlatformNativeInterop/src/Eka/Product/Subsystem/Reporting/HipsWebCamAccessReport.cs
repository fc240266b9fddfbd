#nullable disable
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;


namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
  /// <summary>
  /// The attribute Id and the id given to HipsReport must stay the same value.
  /// </summary>
  [NativeStructInfo(Id = 2537933435U)]
  public partial class HipsWebCamAccessReport(IStructHolder holder) : HipsReport(holder, 2537933435U), IUnknownStruct
  {
    internal unsafe product.subsystem.reporting.HipsWebCamAccessReport* v() => (product.subsystem.reporting.HipsWebCamAccessReport*) this.m_holder.GetValue();

    public unsafe bool AppliesToAll
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        // Offset 576 counts from the start of the whole record, HipsReport part included. Any
        // nonzero byte reads as true.
        bool appliesToAll = *(byte*) (void*) ((nint) this.m_holder.GetValue() + 576L) != (byte) 0;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return appliesToAll;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        *(bool*) (void*) ((nint) this.m_holder.GetValue() + 576L) = value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      if (!(obj is HipsWebCamAccessReport camAccessReport))
        return false;
      int num;
      // The base fields are compared first, so the flag is read only when they already match.
      if (base.Equals((object) camAccessReport) && this.AppliesToAll == camAccessReport.AppliesToAll)
        num = 1;
      else
        num = 0;
      GC.KeepAlive((object) this);
      GC.KeepAlive(obj);
      return num != 0;
    }
  }
}
