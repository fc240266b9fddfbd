#nullable disable
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;

#nullable enable
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
  /// <summary>
  /// Layout after the ReportRecord part: User 88, Verdict 124, DecisionReason 128, Protocol 132,
  /// EthProtocol 134, AttackDescription 136, AttackerIp 168, AttackerMac 192, ports 208 and 210,
  /// BaseRecord 216, and one-byte flags at 232, 233 and 234.
  /// </summary>
  [NativeStructInfo(Id = 491949966U)]
  public class IdsReportBase(IStructHolder holder) : ReportRecord(holder, 491949966U), IUnknownStruct
  {
    internal unsafe product.subsystem.reporting.IdsReportBase* v() => (product.subsystem.reporting.IdsReportBase*) this.m_holder.GetValue();

    public unsafe User User
    {
      get
      {
        product.subsystem.reporting.IdsReportBase* holder = (product.subsystem.reporting.IdsReportBase*) this.m_holder.GetValue();
        // User starts at 88 and its directly copied int sits at 88 + 32 = 120, which leaves
        // Verdict at 124.
        User user = new User(this.m_holder, (void*) ((nint) holder + 88L));
        GC.KeepAlive((object) this);
        return user;
      }
      set
      {
        void* ptr = value.m_holder.GetValue();
        product.subsystem.reporting.User* holder = (product.subsystem.reporting.User*) ((nint) this.m_holder.GetValue() + 88L);
        // This uses the same two steps as FirewallReport.User: Module1.abxi first, then the int at
        // offset 32 written directly. Only raw pointers are passed, so value is held reachable
        // below.
        Module1.abxi((eka.types.ei*) holder, (eka.types.ei*) ptr);
        *(int*) ((nint) holder + 32L) = *(int*) ((nint) ptr + 32L);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) value);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe uint Verdict
    {
      get
      {
        // The value is already copied out before KeepAlive runs.
        uint verdict = *(uint*) ((nint) this.m_holder.GetValue() + 124L);
        GC.KeepAlive((object) this);
        return verdict;
      }
      set
      {
        *(int*) ((nint) this.m_holder.GetValue() + 124L) = (int) value;
        GC.KeepAlive((object) this);
      }
    }

    public unsafe uint DecisionReason
    {
      get
      {
        uint decisionReason = *(uint*) ((nint) this.m_holder.GetValue() + 128L);
        GC.KeepAlive((object) this);
        return decisionReason;
      }
      set
      {
        *(int*) ((nint) this.m_holder.GetValue() + 128L) = (int) value;
        GC.KeepAlive((object) this);
      }
    }

    public unsafe byte Protocol
    {
      get
      {
        // Protocol here is a raw byte, not the Protocol wrapper that FirewallReport exposes.
        byte protocol = *(byte*) ((nint) this.m_holder.GetValue() + 132L);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return protocol;
      }
      set
      {
        *(sbyte*) ((nint) this.m_holder.GetValue() + 132L) = (sbyte) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe ushort EthProtocol
    {
      get
      {
        // Byte 133 between Protocol and EthProtocol is not exposed, and this 16-bit field starts
        // on an even offset.
        ushort ethProtocol = *(ushort*) ((nint) this.m_holder.GetValue() + 134L);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return ethProtocol;
      }
      set
      {
        *(short*) ((nint) this.m_holder.GetValue() + 134L) = (short) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe string AttackDescription
    {
      get
      {
        // The text is copied into a managed string and there is no setter. The slot runs from 136
        // to 167, 32 bytes, the same size as Rule in FirewallReport.
        string attackDescription = new string(Module1.vau((eka.types.ei*) ((nint) this.m_holder.GetValue() + 136L)));
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return attackDescription;
      }
    }

    public unsafe IpAddress AttackerIp
    {
      get
      {
        product.subsystem.reporting.IdsReportBase* holder = (product.subsystem.reporting.IdsReportBase*) this.m_holder.GetValue();
        IpAddress attackerIp = new IpAddress(this.m_holder, (void*) ((nint) holder + 168L));
        GC.KeepAlive((object) this);
        return attackerIp;
      }
    }

    public unsafe MacAddress AttackerMac
    {
      get
      {
        product.subsystem.reporting.IdsReportBase* holder = (product.subsystem.reporting.IdsReportBase*) this.m_holder.GetValue();
        // MacAddress takes 16 bytes here, so AttackerPort follows at 192 + 16 = 208.
        MacAddress attackerMac = new MacAddress(this.m_holder, (void*) ((nint) holder + 192L));
        GC.KeepAlive((object) this);
        return attackerMac;
      }
    }

    public unsafe ushort AttackerPort
    {
      get
      {
        ushort attackerPort = *(ushort*) ((nint) this.m_holder.GetValue() + 208L);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return attackerPort;
      }
      set
      {
        *(short*) ((nint) this.m_holder.GetValue() + 208L) = (short) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe ushort LocalPort
    {
      get
      {
        ushort localPort = *(ushort*) ((nint) this.m_holder.GetValue() + 210L);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return localPort;
      }
      set
      {
        *(short*) ((nint) this.m_holder.GetValue() + 210L) = (short) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe BaseRecord BaseRecord
    {
      get
      {
        product.subsystem.reporting.IdsReportBase* holder = (product.subsystem.reporting.IdsReportBase*) this.m_holder.GetValue();
        // BaseRecord sits at 216, and the flags start 16 bytes later at 232.
        BaseRecord baseRecord = new BaseRecord(this.m_holder, (void*) ((nint) holder + 216L));
        GC.KeepAlive((object) this);
        return baseRecord;
      }
    }

    public unsafe bool Banned
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        // Each flag is one byte. Any nonzero value reads as true, and the setter writes a one-byte
        // bool.
        bool banned = *(byte*) ((nint) this.m_holder.GetValue() + 232L) != (byte) 0;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return banned;
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        *(bool*) ((nint) this.m_holder.GetValue() + 232L) = value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe bool NoBan
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        bool noBan = *(byte*) ((nint) this.m_holder.GetValue() + 233L) != (byte) 0;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return noBan;
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        *(bool*) ((nint) this.m_holder.GetValue() + 233L) = value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe bool IsNotifyOnly
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        bool notifyOnly = *(byte*) ((nint) this.m_holder.GetValue() + 234L) != (byte) 0;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return notifyOnly;
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        *(bool*) ((nint) this.m_holder.GetValue() + 234L) = value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      if (!(obj is IdsReportBase idsReportBase))
        return false;
      int num;
      // Base fields come first, then layout order, and && stops at the first mismatch. AttackerMac
      // compares its full Address and its Length, and AttackDescription is compared as an ordinal
      // string.
      if (base.Equals((object) idsReportBase) && this.User.Equals((object) idsReportBase.User) && (int) this.Verdict == (int) idsReportBase.Verdict && (int) this.DecisionReason == (int) idsReportBase.DecisionReason && (int) this.Protocol == (int) idsReportBase.Protocol && (int) this.EthProtocol == (int) idsReportBase.EthProtocol && this.AttackDescription == idsReportBase.AttackDescription && this.AttackerIp.Equals((object) idsReportBase.AttackerIp) && this.AttackerMac.Equals((object) idsReportBase.AttackerMac) && (int) this.AttackerPort == (int) idsReportBase.AttackerPort && (int) this.LocalPort == (int) idsReportBase.LocalPort && this.BaseRecord.Equals((object) idsReportBase.BaseRecord) && this.Banned == idsReportBase.Banned && this.NoBan == idsReportBase.NoBan && this.IsNotifyOnly == idsReportBase.IsNotifyOnly)
        num = 1;
      else
        num = 0;
      GC.KeepAlive((object) this);
      GC.KeepAlive(obj);
      return num != 0;
    }
  }
}
