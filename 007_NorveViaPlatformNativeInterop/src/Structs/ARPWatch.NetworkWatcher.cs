/*
 * Managed views over fixed-size native records for network-zone watching, address lists,
 * vulnerability scan results, a computer-control report event and two 16-byte identifier records.
 * Each class carries a NativeStructInfo Id and byte Size. Every property reads or writes its field
 * by calling a base-class accessor with a byte offset and a width inside that layout, plus a
 * per-class field number on reads. Nested records are reached as embedded wrappers or as
 * IExtendedList views: NWSettings holds NetZone, NetAdapter and ARPWatch lists, NWdata holds
 * ZoneAddresses and SeverityAddresses lists, and VulnerabilityScanStatistics reaches Product and
 * then Vulnerability entries. Every accessor ends with GC.KeepAlive(this).
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
  using System;
  using System.Runtime.InteropServices;
  using NorveVia.Platform.NativeInterop.Details;
  using NorveVia.Platform.NativeInterop.Details.ClassicWrappers;
  using NorveVia.Platform.NativeInterop.Details.Exceptions;
  using NorveVia.Platform.NativeInterop.Details.PropertiesInfo;

  /// <summary>
  /// A 56-byte layout whose fields start at offset 16. TimeDeleted at 48 plus 8 bytes ends exactly
  /// at Size. Bytes 20 to 23 lie between ZoneID and Mac, which leaves the 8-byte Mac on an 8-byte
  /// boundary at 24.
  /// </summary>
  [NativeStructInfo(Id = 97584128, Size = 56)]
  public class ARPWatch : PragueStruct
  {
    /// <summary>
    /// Wraps storage supplied by an IStructHolder instead of creating a new record; the holder is
    /// passed unchanged to PragueStruct.
    /// </summary>
    internal ARPWatch(IStructHolder holder)
      : base(holder)
    {
    }

    /// <summary>
    /// Lets a derived class pass its own struct id to PragueStruct instead of this class's id.
    /// </summary>
    protected ARPWatch(uint id)
      : base(id)
    {
    }


    /// <summary>
    /// Passes 97584128, the same value as the NativeStructInfo Id above, so a new instance is
    /// created with this class's own type id; every other PragueStruct-based class here follows the
    /// same rule.
    /// </summary>
    public ARPWatch()
      : base(97584128)
    {
    }

    public virtual uint ZoneID
    {
      get
      {
        // Reads the 4 bytes at offset 16. The third argument is the field's number in this class,
        // counted 0 to 5 in declaration order.
        uint retVal = get_uint(16, 4, 0);
        // Keeps this wrapper reachable until the read has returned, so the object cannot become
        // eligible for collection while the accessor is still using its memory; every accessor in
        // these classes repeats this call.
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        // Setters take only the value, offset and width; the field number is passed on reads
        // alone.
        set_primitive(value, 16, 4);
        GC.KeepAlive(this);
      }
    }

    public virtual ulong Mac
    {
      get
      {
        // Mac is read as one 8-byte unsigned value at offset 24. MacLen is a separate 4-byte field
        // at 32, and this accessor reads all 8 bytes regardless of MacLen.
        ulong retVal = get_ulong(24, 8, 1);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        // Fields 8 bytes wide go through set_ulong, while 4-byte fields use set_primitive.
        set_ulong(value, 24, 8);
        GC.KeepAlive(this);
      }
    }

    public virtual uint MacLen
    {
      get
      {
        uint retVal = get_uint(32, 4, 2);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_primitive(value, 32, 4);
        GC.KeepAlive(this);
      }
    }

    public virtual uint IP4
    {
      get
      {
        uint retVal = get_uint(36, 4, 3);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_primitive(value, 36, 4);
        GC.KeepAlive(this);
      }
    }

    public virtual ulong TimeCreated
    {
      get
      {
        ulong retVal = get_ulong(40, 8, 4);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_ulong(value, 40, 8);
        GC.KeepAlive(this);
      }
    }

    public virtual ulong TimeDeleted
    {
      get
      {
        ulong retVal = get_ulong(48, 8, 5);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_ulong(value, 48, 8);
        GC.KeepAlive(this);
      }
    }
  }

  /// <summary>
  /// A 272-byte layout traced by offset: issubnet covers 16..19, then there is a gap to 24, subnet
  /// ends at 24 + 88 = 112, LowAddress at 112 + 80 = 192, and HighAddress at 192 + 80 = 272, which
  /// equals Size.
  /// </summary>
  [NativeStructInfo(Id = 97586688, Size = 272)]
  public class IpMaskRange : PragueStruct
  {
    internal IpMaskRange(IStructHolder holder)
      : base(holder)
    {
    }

    protected IpMaskRange(uint id)
      : base(id)
    {
    }


    public IpMaskRange()
      : base(97586688)
    {
    }

    public virtual bool issubnet
    {
      // The managed bool is marshaled as a single byte (U1) at the call boundary, yet the accessor
      // is told the field spans 4 bytes at offset 16.
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        bool retVal = get_Boolean(16, 4, 0);
        GC.KeepAlive(this);
        return retVal;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        set_Boolean(value, 16, 4);
        GC.KeepAlive(this);
      }
    }

    public virtual IpMask subnet
    {
      get
      {
        // Returns an IpMask for the 88-byte region starting at offset 24.
        IpMask retVal = get_IpMask(24, 88, 1);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        // The setter stores nothing itself. It fetches the embedded IpMask through the getter and
        // hands value to that object's op_Assign, so each assignment targets the same region the
        // getter addresses.
        subnet.op_Assign(value);
        GC.KeepAlive(this);
      }
    }

    public virtual IP LowAddress
    {
      get
      {
        // The low and high bounds are 80-byte IP records placed back to back at 112 and 192, and
        // their setters follow the same op_Assign path as subnet.
        IP retVal = get_IP(112, 80, 2);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        LowAddress.op_Assign(value);
        GC.KeepAlive(this);
      }
    }

    public virtual IP HighAddress
    {
      get
      {
        IP retVal = get_IP(192, 80, 3);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        HighAddress.op_Assign(value);
        GC.KeepAlive(this);
      }
    }
  }

  /// <summary>
  /// A 312-byte layout. Field numbers follow declaration order but offsets do not: IpMasks is
  /// number 6 yet sits first at offset 24, ahead of Routes at 40. From 24 to 215 there are twelve
  /// 16-byte list slots (24, 40, … 200), then V6Zone at 216, HttpProxy at 224 + 80 = 304, and two
  /// 4-byte flags at 304 and 308, ending at 312.
  /// </summary>
  [NativeStructInfo(Id = 97584384, Size = 312)]
  public class ZoneAddresses : PragueStruct
  {
    internal ZoneAddresses(IStructHolder holder)
      : base(holder)
    {
    }

    protected ZoneAddresses(uint id)
      : base(id)
    {
    }


    public ZoneAddresses()
      : base(97584384)
    {
    }

    public virtual uint ID
    {
      get
      {
        uint retVal = get_uint(16, 4, 0);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_primitive(value, 16, 4);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// List properties have no setter, so callers work with the IExtendedList the getter returns.
    /// Each list slot is 16 bytes wide.
    /// </summary>
    public virtual IExtendedList<IpMask> Routes
    {
      get
      {
        IExtendedList<IpMask> retVal = get_IpMask_ExtendedList(40, 16, 1);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual IExtendedList<IpMask> NonDirectRoutes
    {
      get
      {
        IExtendedList<IpMask> retVal = get_IpMask_ExtendedList(56, 16, 2);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual IExtendedList<IpMask> DirectRoutes
    {
      get
      {
        IExtendedList<IpMask> retVal = get_IpMask_ExtendedList(72, 16, 3);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual IExtendedList<IpMask> Nets
    {
      get
      {
        IExtendedList<IpMask> retVal = get_IpMask_ExtendedList(88, 16, 4);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual IExtendedList<IpMask> ExceptNets
    {
      get
      {
        IExtendedList<IpMask> retVal = get_IpMask_ExtendedList(104, 16, 5);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual IExtendedList<IpMask> IpMasks
    {
      get
      {
        // Declared after the other IpMask lists but read from offset 24, the lowest list slot. It
        // follows ID at 16..19 and the 4-byte gap after it.
        IExtendedList<IpMask> retVal = get_IpMask_ExtendedList(24, 16, 6);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual IExtendedList<IP> DHCP
    {
      get
      {
        IExtendedList<IP> retVal = get_IP_ExtendedList(120, 16, 7);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual IExtendedList<IP> DNS
    {
      get
      {
        IExtendedList<IP> retVal = get_IP_ExtendedList(136, 16, 8);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual IExtendedList<IP> WINS
    {
      get
      {
        IExtendedList<IP> retVal = get_IP_ExtendedList(152, 16, 9);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual IExtendedList<IP> GW
    {
      get
      {
        IExtendedList<IP> retVal = get_IP_ExtendedList(168, 16, 10);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual IExtendedList<IP> DC
    {
      get
      {
        IExtendedList<IP> retVal = get_IP_ExtendedList(184, 16, 11);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual IP HttpProxy
    {
      get
      {
        // HttpProxy is an 80-byte IP at 224, the same width as IpMaskRange's bounds, and it is
        // written through op_Assign like the other embedded records.
        IP retVal = get_IP(224, 80, 12);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        HttpProxy.op_Assign(value);
        GC.KeepAlive(this);
      }
    }

    public virtual bool IsDefaultGateway
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        // The two gateway flags are the last fields, at 304 and 308 and 4 bytes wide each, so 308
        // + 4 = 312 matches Size.
        bool retVal = get_Boolean(304, 4, 13);
        GC.KeepAlive(this);
        return retVal;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        set_Boolean(value, 304, 4);
        GC.KeepAlive(this);
      }
    }

    public virtual bool IsDefaultV6Gateway
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        bool retVal = get_Boolean(308, 4, 14);
        GC.KeepAlive(this);
        return retVal;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        set_Boolean(value, 308, 4);
        GC.KeepAlive(this);
      }
    }

    public virtual uint V6Zone
    {
      get
      {
        // V6Zone is read from 216, just after the vIpMaskRange slot at 200..215, even though it is
        // numbered 15 and that list is numbered 16.
        uint retVal = get_uint(216, 4, 15);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_primitive(value, 216, 4);
        GC.KeepAlive(this);
      }
    }

    public virtual IExtendedList<IpMaskRange> vIpMaskRange
    {
      get
      {
        // Elements are the IpMaskRange type defined above, each carrying its own subnet flag, mask
        // and address bounds.
        IExtendedList<IpMaskRange> retVal = get_IpMaskRange_ExtendedList(200, 16, 16);
        GC.KeepAlive(this);
        return retVal;
      }
    }
  }

  /// <summary>
  /// A 56-byte layout: AllNets at 16, Severity at 20, then the Nets and vIpMaskRange lists at 24
  /// and 40, with 40 + 16 = 56.
  /// </summary>
  [NativeStructInfo(Id = 97585408, Size = 56)]
  public class SeverityAddresses : PragueStruct
  {
    internal SeverityAddresses(IStructHolder holder)
      : base(holder)
    {
    }

    protected SeverityAddresses(uint id)
      : base(id)
    {
    }


    public SeverityAddresses()
      : base(97585408)
    {
    }

    public virtual uint Severity
    {
      get
      {
        // Severity is field number 0 but lives at offset 20, after AllNets at 16, so field numbers
        // and offset order are independent of each other.
        uint retVal = get_uint(20, 4, 0);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_primitive(value, 20, 4);
        GC.KeepAlive(this);
      }
    }

    public virtual uint AllNets
    {
      get
      {
        uint retVal = get_uint(16, 4, 1);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_primitive(value, 16, 4);
        GC.KeepAlive(this);
      }
    }

    public virtual IExtendedList<IpMask> Nets
    {
      get
      {
        IExtendedList<IpMask> retVal = get_IpMask_ExtendedList(24, 16, 2);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual IExtendedList<IpMaskRange> vIpMaskRange
    {
      get
      {
        IExtendedList<IpMaskRange> retVal = get_IpMaskRange_ExtendedList(40, 16, 3);
        GC.KeepAlive(this);
        return retVal;
      }
    }
  }

  /// <summary>
  /// A 96-byte layout made only of five list slots, 16 bytes each, from 16 to 80, so 80 + 16 = 96.
  /// The same five address kinds appear in ZoneAddresses at 120..199, with different offsets and
  /// field numbers.
  /// </summary>
  [NativeStructInfo(Id = 97585920, Size = 96)]
  public class SystemAddresses : PragueStruct
  {
    internal SystemAddresses(IStructHolder holder)
      : base(holder)
    {
    }

    protected SystemAddresses(uint id)
      : base(id)
    {
    }


    public SystemAddresses()
      : base(97585920)
    {
    }

    public virtual IExtendedList<IP> DHCP
    {
      get
      {
        IExtendedList<IP> retVal = get_IP_ExtendedList(16, 16, 0);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual IExtendedList<IP> DNS
    {
      get
      {
        IExtendedList<IP> retVal = get_IP_ExtendedList(32, 16, 1);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual IExtendedList<IP> WINS
    {
      get
      {
        IExtendedList<IP> retVal = get_IP_ExtendedList(48, 16, 2);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual IExtendedList<IP> GW
    {
      get
      {
        IExtendedList<IP> retVal = get_IP_ExtendedList(64, 16, 3);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual IExtendedList<IP> DC
    {
      get
      {
        IExtendedList<IP> retVal = get_IP_ExtendedList(80, 16, 4);
        GC.KeepAlive(this);
        return retVal;
      }
    }
  }

  /// <summary>
  /// A 184-byte layout: two lists at 16 and 32, an embedded SystemAddresses at 48..143, then
  /// WaitForDHCP at 160, Serial at 176 and Flags at 180. None of these properties reads bytes 144
  /// to 159.
  /// </summary>
  [NativeStructInfo(Id = 97584640, Size = 184)]
  public class NWdata : PragueStruct
  {
    internal NWdata(IStructHolder holder)
      : base(holder)
    {
    }

    protected NWdata(uint id)
      : base(id)
    {
    }


    public NWdata()
      : base(97584640)
    {
    }

    public virtual IExtendedList<ZoneAddresses> ZonesAddresses
    {
      get
      {
        IExtendedList<ZoneAddresses> retVal = get_ZoneAddresses_ExtendedList(16, 16, 0);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual IExtendedList<SeverityAddresses> SeverityAddresses
    {
      get
      {
        IExtendedList<SeverityAddresses> retVal = get_SeverityAddresses_ExtendedList(32, 16, 1);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual IExtendedList<MAC> WaitForDHCP
    {
      get
      {
        IExtendedList<MAC> retVal = get_MAC_ExtendedList(160, 16, 2);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual SystemAddresses SystemAddresses
    {
      get
      {
        // The width of 96 passed here equals SystemAddresses' own declared Size, so the embedded
        // record fills 48..143.
        SystemAddresses retVal = get_SystemAddresses(48, 96, 3);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        // The property shares its name with its type, and this. makes the member access explicit.
        // As with the other embedded records, value goes to op_Assign on the wrapper that the
        // getter returns.
        this.SystemAddresses.op_Assign(value);
        GC.KeepAlive(this);
      }
    }

    public virtual uint Serial
    {
      get
      {
        uint retVal = get_uint(176, 4, 4);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_primitive(value, 176, 4);
        GC.KeepAlive(this);
      }
    }

    public virtual uint Flags
    {
      get
      {
        uint retVal = get_uint(180, 4, 5);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_primitive(value, 180, 4);
        GC.KeepAlive(this);
      }
    }
  }

  /// <summary>
  /// A 1008-byte layout built on TaskAskAction, with its own fields starting at 128: ZoneAddresses
  /// at 128 + 312 = 440, NetAdapter at 440 + 152 = 592, NetZone at 592 + 400 = 992, and the IpMasks
  /// list at 992 + 16 = 1008, equal to Size. No constructor is declared, so C# gives it only a
  /// public parameterless one chaining to TaskAskAction's.
  /// </summary>
  [NativeStructInfo(Id = 97585152, Size = 1008)]
  public class AskActionNewZone : TaskAskAction
  {
    public virtual NetZone NewZone
    {
      get
      {
        // NewZone is field number 0 yet sits last among the embedded records, at 592.
        NetZone retVal = get_NetZone(592, 400, 0);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        NewZone.op_Assign(value);
        GC.KeepAlive(this);
      }
    }

    public virtual NetAdapter NetAdapter
    {
      get
      {
        NetAdapter retVal = get_NetAdapter(440, 152, 1);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        this.NetAdapter.op_Assign(value);
        GC.KeepAlive(this);
      }
    }

    public virtual IExtendedList<IpMask> IpMasks
    {
      get
      {
        IExtendedList<IpMask> retVal = get_IpMask_ExtendedList(992, 16, 2);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual ZoneAddresses ZoneAddresses
    {
      get
      {
        // The width of 312 is the full declared Size of ZoneAddresses, so the whole nested record
        // fits between 128 and 439.
        ZoneAddresses retVal = get_ZoneAddresses(128, 312, 3);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        this.ZoneAddresses.op_Assign(value);
        GC.KeepAlive(this);
      }
    }
  }

  /// <summary>
  /// A 136-byte layout built on TaskSettings, with fields from 64: the Zones and Adapters lists at
  /// 64 and 80, six 4-byte values from 96 to 119, then the ARPWatch list at 120 + 16 = 136. No
  /// constructor is declared here.
  /// </summary>
  [NativeStructInfo(Id = 97603584, Size = 136)]
  public class NWSettings : TaskSettings
  {
    public virtual IExtendedList<NetZone> Zones
    {
      get
      {
        IExtendedList<NetZone> retVal = get_NetZone_ExtendedList(64, 16, 0);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual IExtendedList<NetAdapter> Adapters
    {
      get
      {
        IExtendedList<NetAdapter> retVal = get_NetAdapter_ExtendedList(80, 16, 1);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual uint NextAdapterID
    {
      get
      {
        // NextAdapterID is number 2 at offset 100, while NextZoneID is number 3 at 96. Exchanging
        // the offsets of these two would silently swap their values.
        uint retVal = get_uint(100, 4, 2);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_primitive(value, 100, 4);
        GC.KeepAlive(this);
      }
    }

    public virtual uint NextZoneID
    {
      get
      {
        uint retVal = get_uint(96, 4, 3);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_primitive(value, 96, 4);
        GC.KeepAlive(this);
      }
    }

    public virtual uint NewZoneLevel
    {
      get
      {
        uint retVal = get_uint(104, 4, 4);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_primitive(value, 104, 4);
        GC.KeepAlive(this);
      }
    }

    public virtual uint Serial
    {
      get
      {
        uint retVal = get_uint(112, 4, 5);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_primitive(value, 112, 4);
        GC.KeepAlive(this);
      }
    }

    public virtual uint NWFlags
    {
      get
      {
        // NWFlags sits at 108, between NewZoneLevel at 104 and Serial at 112, though it is
        // numbered after both.
        uint retVal = get_uint(108, 4, 6);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_primitive(value, 108, 4);
        GC.KeepAlive(this);
      }
    }

    public virtual uint AskUserMode
    {
      get
      {
        uint retVal = get_uint(116, 4, 7);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_primitive(value, 116, 4);
        GC.KeepAlive(this);
      }
    }

    public virtual IExtendedList<ARPWatch> ARPWatch
    {
      get
      {
        IExtendedList<ARPWatch> retVal = get_ARPWatch_ExtendedList(120, 16, 8);
        GC.KeepAlive(this);
        return retVal;
      }
    }
  }

  /// <summary>
  /// A 104-byte layout: the id at 16, four 16-byte string slots at 24, 40, 64 and 80, and two
  /// 8-byte values at 56 and 96, with 96 + 8 = 104.
  /// </summary>
  [NativeStructInfo(Id = 73899655, Size = 104)]
  public class Vulnerability : PragueStruct
  {
    internal Vulnerability(IStructHolder holder)
      : base(holder)
    {
    }

    protected Vulnerability(uint id)
      : base(id)
    {
    }


    public Vulnerability()
      : base(73899655)
    {
    }

    public virtual uint VulnerabilityId
    {
      get
      {
        uint retVal = get_uint(16, 8, 0);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_primitive(value, 16, 8);
        GC.KeepAlive(this);
      }
    }

    public virtual string vulnName
    {
      get
      {
        // Strings are read with get_wstr from 16-byte slots, and the width passed is 16 for every
        // string field in these classes.
        string retVal = get_wstr(24, 16, 1);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        // set_wstr receives the managed string together with the same offset and width the getter
        // uses.
        set_wstr(value, 24, 16);
        GC.KeepAlive(this);
      }
    }

    public virtual string vulnDescription
    {
      get
      {
        string retVal = get_wstr(40, 16, 2);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_wstr(value, 40, 16);
        GC.KeepAlive(this);
      }
    }

    public virtual ulong severity
    {
      get
      {
        ulong retVal = get_ulong(56, 8, 3);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_ulong(value, 56, 8);
        GC.KeepAlive(this);
      }
    }

    public virtual string patchedIn
    {
      get
      {
        string retVal = get_wstr(64, 16, 4);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_wstr(value, 64, 16);
        GC.KeepAlive(this);
      }
    }

    public virtual string versionAfter
    {
      get
      {
        string retVal = get_wstr(80, 16, 5);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_wstr(value, 80, 16);
        GC.KeepAlive(this);
      }
    }

    public virtual ulong detectionDate
    {
      get
      {
        ulong retVal = get_ulong(96, 8, 6);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_ulong(value, 96, 8);
        GC.KeepAlive(this);
      }
    }
  }

  /// <summary>
  /// A 160-byte layout: five string slots at 16..95, productId and nextProductId at 96 and 100,
  /// vendorName at 104..119, familyId at 120..123, then the nextProductIds and vulnerabilities
  /// lists at 128 and 144, ending at 160.
  /// </summary>
  [NativeStructInfo(Id = 858733843, Size = 160)]
  public class Product : PragueStruct
  {
    internal Product(IStructHolder holder)
      : base(holder)
    {
    }

    protected Product(uint id)
      : base(id)
    {
    }


    public Product()
      : base(858733843)
    {
    }

    public virtual string installLocation
    {
      get
      {
        string retVal = get_wstr(16, 16, 0);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_wstr(value, 16, 16);
        GC.KeepAlive(this);
      }
    }

    public virtual string displayName
    {
      get
      {
        string retVal = get_wstr(32, 16, 1);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_wstr(value, 32, 16);
        GC.KeepAlive(this);
      }
    }

    public virtual string fullVersion
    {
      get
      {
        string retVal = get_wstr(48, 16, 2);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_wstr(value, 48, 16);
        GC.KeepAlive(this);
      }
    }

    public virtual string majorVersion
    {
      get
      {
        string retVal = get_wstr(64, 16, 3);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_wstr(value, 64, 16);
        GC.KeepAlive(this);
      }
    }

    public virtual string languageCode
    {
      get
      {
        string retVal = get_wstr(80, 16, 4);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_wstr(value, 80, 16);
        GC.KeepAlive(this);
      }
    }

    public virtual uint productId
    {
      get
      {
        uint retVal = get_uint(96, 4, 5);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_primitive(value, 96, 4);
        GC.KeepAlive(this);
      }
    }

    public virtual uint nextProductId
    {
      get
      {
        // nextProductId is a single 4-byte value at 100, separate from the nextProductIds list at
        // 128.
        uint retVal = get_uint(100, 4, 6);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_primitive(value, 100, 4);
        GC.KeepAlive(this);
      }
    }

    public virtual string vendorName
    {
      get
      {
        string retVal = get_wstr(104, 16, 7);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_wstr(value, 104, 16);
        GC.KeepAlive(this);
      }
    }

    public virtual uint familyId
    {
      get
      {
        uint retVal = get_uint(120, 4, 8);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_primitive(value, 120, 4);
        GC.KeepAlive(this);
      }
    }

    public virtual IExtendedList<uint> nextProductIds
    {
      get
      {
        // A list of 32-bit unsigned values read through get_uint32_ExtendedList, unlike the single
        // uint fields, which use get_uint.
        IExtendedList<uint> retVal = get_uint32_ExtendedList(128, 16, 9);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual IExtendedList<Vulnerability> vulnerabilities
    {
      get
      {
        // Each element is a Vulnerability as defined above, so a Product reaches its vulnerability
        // entries through this list.
        IExtendedList<Vulnerability> retVal = get_Vulnerability_ExtendedList(144, 16, 10);
        GC.KeepAlive(this);
        return retVal;
      }
    }
  }

  /// <summary>
  /// A 56-byte layout built on TaskStatistics: the products list at 32..47 and startType at 48..51,
  /// with no property covering 52 to 55. No constructor is declared here.
  /// </summary>
  [NativeStructInfo(Id = 135622670, Size = 56)]
  public class VulnerabilityScanStatistics : TaskStatistics
  {
    public virtual IExtendedList<Product> products
    {
      get
      {
        IExtendedList<Product> retVal = get_Product_ExtendedList(32, 16, 0);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    public virtual uint startType
    {
      get
      {
        // startType is the only scalar field this class adds on top of TaskStatistics.
        uint retVal = get_uint(48, 4, 1);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_primitive(value, 48, 4);
        GC.KeepAlive(this);
      }
    }
  }

  /// <summary>
  /// A 168-byte layout built on TaskHeader, with fields from 80: three 8-byte values at 80..103,
  /// three 4-byte values at 104..115, a UserName string slot at 120, a 16-byte UUID at 136,
  /// Duration at 152 and Severity at 160..163. Bytes 116..119 and 164..167 are not read by any
  /// property here.
  /// </summary>
  [NativeStructInfo(Id = 262997248, Size = 168)]
  public class ComputerControlReportEvent : TaskHeader
  {
    public virtual ulong EventId
    {
      get
      {
        ulong retVal = get_ulong(80, 8, 0);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_ulong(value, 80, 8);
        GC.KeepAlive(this);
      }
    }

    public virtual ulong DateTime
    {
      get
      {
        ulong retVal = get_ulong(88, 8, 1);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_ulong(value, 88, 8);
        GC.KeepAlive(this);
      }
    }

    public virtual ulong StopTime
    {
      get
      {
        ulong retVal = get_ulong(96, 8, 2);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_ulong(value, 96, 8);
        GC.KeepAlive(this);
      }
    }

    public virtual uint Action
    {
      get
      {
        uint retVal = get_uint(104, 4, 3);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_primitive(value, 104, 4);
        GC.KeepAlive(this);
      }
    }

    public virtual uint Reason
    {
      get
      {
        uint retVal = get_uint(108, 4, 4);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_primitive(value, 108, 4);
        GC.KeepAlive(this);
      }
    }

    public virtual uint SessionAction
    {
      get
      {
        uint retVal = get_uint(112, 4, 5);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_primitive(value, 112, 4);
        GC.KeepAlive(this);
      }
    }

    public virtual string UserName
    {
      get
      {
        string retVal = get_wstr(120, 16, 6);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_wstr(value, 120, 16);
        GC.KeepAlive(this);
      }
    }

    public virtual byte[] UUID
    {
      get
      {
        // UUID comes back as a byte array from get_f_u32 covering the 16 bytes at 136, and the
        // setter writes the same range with set_f_u32.
        byte[] retVal = get_f_u32(136, 16, 7);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_f_u32(value, 136, 16);
        GC.KeepAlive(this);
      }
    }

    public virtual ulong Duration
    {
      get
      {
        ulong retVal = get_ulong(152, 8, 8);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_ulong(value, 152, 8);
        GC.KeepAlive(this);
      }
    }

    public virtual uint Severity
    {
      get
      {
        uint retVal = get_uint(160, 4, 9);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_primitive(value, 160, 4);
        GC.KeepAlive(this);
      }
    }
  }

  /// <summary>
  /// A 32-byte layout whose single field, Id, covers offsets 16..31, so it ends exactly at Size.
  /// </summary>
  [NativeStructInfo(Id = 263009280, Size = 32)]
  public class AppControlAppCategoryId : PragueStruct
  {
    internal AppControlAppCategoryId(IStructHolder holder)
      : base(holder)
    {
    }

    protected AppControlAppCategoryId(uint id)
      : base(id)
    {
    }


    public AppControlAppCategoryId()
      : base(263009280)
    {
    }

    public virtual byte[] Id
    {
      get
      {
        byte[] retVal = get_f_u32(16, 16, 0);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        set_f_u32(value, 16, 16);
        GC.KeepAlive(this);
      }
    }
  }

  /// <summary>
  /// The same 32-byte shape as AppControlAppCategoryId. The 16-byte HashMD5 field matches the
  /// 128-bit length of an MD5 digest.
  /// </summary>
  [NativeStructInfo(Id = 3213592832, Size = 32)]
  public class FileHashMD5 : PragueStruct
  {
    internal FileHashMD5(IStructHolder holder)
      : base(holder)
    {
    }

    protected FileHashMD5(uint id)
      : base(id)
    {
    }


    /// <summary>
    /// 3213592832 exceeds int.MaxValue and fits here only because the id parameter of the protected
    /// constructor is uint.
    /// </summary>
    public FileHashMD5()
      : base(3213592832)
    {
    }

    public virtual byte[] HashMD5
    {
      get
      {
        byte[] retVal = get_f_u32(16, 16, 0);
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        // set_f_u32 is given the same 16-byte range at offset 16 that the getter reads.
        set_f_u32(value, 16, 16);
        GC.KeepAlive(this);
      }
    }
  }
}
