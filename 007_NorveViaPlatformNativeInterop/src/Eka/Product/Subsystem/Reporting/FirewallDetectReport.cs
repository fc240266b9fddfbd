#nullable disable
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;


namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
  /// <summary>
  /// Adds no fields of its own. The attribute Id and the id passed to
  /// ApplicationDetectObjectInfoReport are the same value, so change both together.
  /// </summary>
  [NativeStructInfo(Id = 1354848580U)]
  public class FirewallDetectReport(IStructHolder holder) : ApplicationDetectObjectInfoReport(holder, 1354848580U), IUnknownStruct
  {
    internal unsafe product.subsystem.reporting.FirewallDetectReport* v() => (product.subsystem.reporting.FirewallDetectReport*) this.m_holder.GetValue();

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      if (!(obj is FirewallDetectReport firewallDetectReport))
        return false;
      // Equality is exactly the base comparison, made after the null and type checks.
      int num = base.Equals((object) firewallDetectReport) ? 1 : 0;
      GC.KeepAlive((object) this);
      GC.KeepAlive(obj);
      return num != 0;
    }
  }
}
