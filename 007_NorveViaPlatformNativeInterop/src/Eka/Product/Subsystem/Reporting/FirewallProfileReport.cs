#nullable disable
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;


namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
  /// <summary>
  /// Adds no fields of its own. The attribute Id and the id passed to ProfileReport are the same
  /// value, so change both together.
  /// </summary>
  [NativeStructInfo(Id = 843115164U)]
  public class FirewallProfileReport(IStructHolder holder) : ProfileReport(holder, 843115164U), IUnknownStruct
  {
    internal unsafe product.subsystem.reporting.FirewallProfileReport* v() => (product.subsystem.reporting.FirewallProfileReport*) this.m_holder.GetValue();

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      if (!(obj is FirewallProfileReport firewallProfileReport))
        return false;
      // Equality is exactly the ProfileReport comparison, made after the null and type checks.
      int num = base.Equals((object) firewallProfileReport) ? 1 : 0;
      GC.KeepAlive((object) this);
      GC.KeepAlive(obj);
      return num != 0;
    }
  }
}
