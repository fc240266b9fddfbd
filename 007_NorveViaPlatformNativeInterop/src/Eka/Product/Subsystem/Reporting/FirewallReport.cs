#nullable disable
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;

#nullable enable
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
  /// <summary>
  /// Layout after the ReportRecord part: Application 88, Protocol 200, Status 208, remote address
  /// 216 and port 240, local address 248 and port 272, Zone 276, User 280, Rule 316, Note 348,
  /// RuleType 352.
  /// </summary>
  [NativeStructInfo(Id = 2142993576U)]
  public class FirewallReport(IStructHolder holder) : ReportRecord(holder, 2142993576U), IUnknownStruct
  {
    internal unsafe product.subsystem.reporting.FirewallReport* v() => (product.subsystem.reporting.FirewallReport*) this.m_holder.GetValue();

    public unsafe Application Application
    {
      get
      {
        product.subsystem.reporting.FirewallReport* holder = (product.subsystem.reporting.FirewallReport*) this.m_holder.GetValue();
        // The wrapper is built over this record's holder and points at offset 88 inside it.
        Application application = new Application(this.m_holder, (void*) ((nint) holder + 88L));
        GC.KeepAlive((object) this);
        return application;
      }
      set
      {
        void* value1 = value.m_holder.GetValue();
        // Module1.pnd gets the value's native block and this record's block at offset 88. Only the
        // raw pointer of value is passed, so value is held reachable below.
        Module1.pnd((product.subsystem.reporting.Application*) ((nint) this.m_holder.GetValue() + 88L), (product.subsystem.reporting.Application*) value1);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) value);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe Protocol Protocol
    {
      get
      {
        product.subsystem.reporting.FirewallReport* holder = (product.subsystem.reporting.FirewallReport*) this.m_holder.GetValue();
        Protocol protocol = new Protocol(this.m_holder, (void*) ((nint) holder + 200L));
        GC.KeepAlive((object) this);
        return protocol;
      }
    }

    public unsafe FirewallStatus Status
    {
      get
      {
        FirewallStatus status = *(FirewallStatus*) ((nint) this.m_holder.GetValue() + 208L);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return status;
      }
      set
      {
        *(int*) ((nint) this.m_holder.GetValue() + 208L) = (int) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe IpAddress RemoteIpAddress
    {
      get
      {
        product.subsystem.reporting.FirewallReport* holder = (product.subsystem.reporting.FirewallReport*) this.m_holder.GetValue();
        // IpAddress takes 24 bytes, so RemotePort follows at 216 + 24 = 240.
        IpAddress remoteIpAddress = new IpAddress(this.m_holder, (void*) ((nint) holder + 216L));
        GC.KeepAlive((object) this);
        return remoteIpAddress;
      }
    }

    public unsafe ushort RemotePort
    {
      get
      {
        ushort remotePort = *(ushort*) ((nint) this.m_holder.GetValue() + 240L);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return remotePort;
      }
      set
      {
        *(short*) ((nint) this.m_holder.GetValue() + 240L) = (short) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe IpAddress LocalIpAddress
    {
      get
      {
        product.subsystem.reporting.FirewallReport* holder = (product.subsystem.reporting.FirewallReport*) this.m_holder.GetValue();
        // LocalIpAddress at 248 plus 24 bytes puts LocalPort at 272, and Zone follows at 276.
        IpAddress localIpAddress = new IpAddress(this.m_holder, (void*) ((nint) holder + 248L));
        GC.KeepAlive((object) this);
        return localIpAddress;
      }
    }

    public unsafe ushort LocalPort
    {
      get
      {
        ushort localPort = *(ushort*) ((nint) this.m_holder.GetValue() + 272L);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return localPort;
      }
      set
      {
        *(short*) ((nint) this.m_holder.GetValue() + 272L) = (short) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe uint Zone
    {
      get
      {
        uint zone = *(uint*) ((nint) this.m_holder.GetValue() + 276L);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return zone;
      }
      set
      {
        *(int*) ((nint) this.m_holder.GetValue() + 276L) = (int) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe User User
    {
      get
      {
        product.subsystem.reporting.FirewallReport* holder = (product.subsystem.reporting.FirewallReport*) this.m_holder.GetValue();
        User user = new User(this.m_holder, (void*) ((nint) holder + 280L));
        GC.KeepAlive((object) this);
        return user;
      }
      set
      {
        void* ptr = value.m_holder.GetValue();
        product.subsystem.reporting.User* holder = (product.subsystem.reporting.User*) ((nint) this.m_holder.GetValue() + 280L);
        // After Module1.abxi, the 32-bit field at offset 32 of User is written directly. Keep both
        // steps; User spans 36 bytes here, so Rule starts at 280 + 36 = 316.
        Module1.abxi((eka.types.ei*) holder, (eka.types.ei*) ptr);
        *(int*) ((nint) holder + 32L) = *(int*) ((nint) ptr + 32L);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) value);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe string Rule
    {
      get
      {
        // The text is copied into a new managed string, so later changes to the record do not show
        // in it. There is no setter.
        string rule = new string(Module1.vau((eka.types.ei*) ((nint) this.m_holder.GetValue() + 316L)));
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return rule;
      }
    }

    public unsafe FirewallNote Note
    {
      get
      {
        FirewallNote note = *(FirewallNote*) ((nint) this.m_holder.GetValue() + 348L);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return note;
      }
      set
      {
        *(int*) ((nint) this.m_holder.GetValue() + 348L) = (int) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe FirewallEventType RuleType
    {
      get
      {
        FirewallEventType ruleType = *(FirewallEventType*) ((nint) this.m_holder.GetValue() + 352L);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return ruleType;
      }
      set
      {
        *(int*) ((nint) this.m_holder.GetValue() + 352L) = (int) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      if (!(obj is FirewallReport firewallReport))
        return false;
      int num;
      // Base fields come first, then each field in layout order, and && stops at the first
      // mismatch. Every nested getter builds a new wrapper, and Rule is compared as an ordinal,
      // case-sensitive string.
      if (base.Equals((object) firewallReport) && this.Application.Equals((object) firewallReport.Application) && this.Protocol.Equals((object) firewallReport.Protocol) && this.Status == firewallReport.Status && this.RemoteIpAddress.Equals((object) firewallReport.RemoteIpAddress) && (int) this.RemotePort == (int) firewallReport.RemotePort && this.LocalIpAddress.Equals((object) firewallReport.LocalIpAddress) && (int) this.LocalPort == (int) firewallReport.LocalPort && (int) this.Zone == (int) firewallReport.Zone && this.User.Equals((object) firewallReport.User) && this.Rule == firewallReport.Rule && this.Note == firewallReport.Note && this.RuleType == firewallReport.RuleType)
        num = 1;
      else
        num = 0;
      GC.KeepAlive((object) this);
      GC.KeepAlive(obj);
      return num != 0;
    }
  }
}
