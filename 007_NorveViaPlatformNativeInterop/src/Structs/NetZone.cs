/*
 * Maps a 328-byte native record onto properties that read and write fixed offsets in the memory
 * returned by Holder.GetValue(). Scalar fields are reached through typed pointers, and strings sit
 * in 12-byte slots handled by GetStringSafe and SetStringSafe. IP is a 64-byte nested IpMask
 * returned by GetStructSafe, and IPNets is a 12-byte slot read as a list by GetExtendedListSafe.
 * No value is cached: each accessor works on the native memory when called, and getters end with
 * GC.KeepAlive so the wrapper lives until the access finishes. BSSID's declaration position
 * differs from its memory position, so the offsets, not declaration order, define the layout.
 */
using System;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.PragueCore;
#pragma warning disable IDE0130
#pragma warning disable CS1591
namespace NorveVia.Platform.NativeInterop.Structs
{
  /// <summary>
  /// Size 328 is StatisticsSent's end (320 + 4 = 324) plus four trailing bytes that no property
  /// uses. The other unmapped spans are 0–7, 124–127, 276–279 and 292–295.
  /// </summary>
  [NativeStructInfo(Id=97583360,Size=328)]
  public class NetZone : PragueStruct
  {
    // the constructor is intentionally internal to make all instances of this class
    // be either a part of another native objects (a root object or a another descendant object)
    // or have a local scope, so the changes made to the native object by inner PRAGUE code will
    // not "leak" outside of the managed wrapper
    internal NetZone ( IStructHolder holder ) : base(holder){ }

    #region Inheritance-related constructors
    // derived class can construct the current interface descriptor by id
    protected NetZone ( uint id ) : base(id){ }
    #endregion

    #region constructors
    /// <summary>
    /// Passes the same id that the NativeStructInfo attribute declares; keep the two in step.
    /// </summary>
    public NetZone (): base(97583360) 
    { 
    }

    #endregion


    #region body

    /// <summary>
    /// FriendlyName and ConnectionName fill bytes 8–31 in two 12-byte slots, and ID starts right
    /// after them at 32.
    /// </summary>
    public virtual string FriendlyName
    {
      get
      {
        // The last argument matches the property's position in declaration order, counting from 0.
        // FriendlyName is 0 and ConnectionName is 1; AdapterName is 4 because ID and AdapterID
        // take positions 2 and 3.
        var ____result____ = GetStringSafe(Holder, 8, 12, 0);

        GC.KeepAlive(this);
        return ____result____;
      }
      set
      {
        // The setter repeats the getter's offset and slot size but takes no index, so only the
        // offset and the 12 tie the pair together.
        SetStringSafe(value, Holder, 8, 12);

        GC.KeepAlive(this);
      }
    }

    public virtual string ConnectionName
    {
      get
      {
        var ____result____ = GetStringSafe(Holder, 20, 12, 1);

        GC.KeepAlive(this);
        return ____result____;
      }
      set
      {
        SetStringSafe(value, Holder, 20, 12);

        GC.KeepAlive(this);
      }
    }

    public virtual uint ID
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 32));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 32)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// AdapterID is a plain uint at 36. The AdapterName string slot is a separate field, and
    /// nothing here keeps the two consistent.
    /// </summary>
    public virtual uint AdapterID
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 36));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 36)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual string AdapterName
    {
      get
      {
        var ____result____ = GetStringSafe(Holder, 40, 12, 4);

        GC.KeepAlive(this);
        return ____result____;
      }
      set
      {
        SetStringSafe(value, Holder, 40, 12);

        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// DnsSuffix occupies 52–63. After it, the 4-byte fields from Flags at 64 to WiFiAuthMode at 88
    /// follow with no gaps.
    /// </summary>
    public virtual string DnsSuffix
    {
      get
      {
        var ____result____ = GetStringSafe(Holder, 52, 12, 5);

        GC.KeepAlive(this);
        return ____result____;
      }
      set
      {
        SetStringSafe(value, Holder, 52, 12);

        GC.KeepAlive(this);
      }
    }

    public virtual uint Flags
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 64));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 64)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual uint IfType
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 68));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 68)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual uint TypeOfInterface
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 72));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 72)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual uint WiFiType
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 76));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 76)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual uint WiFiSecurity
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 80));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 80)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual uint WiFiSecLevel
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 84));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 84)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual uint WiFiAuthMode
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 88));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 88)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// WiFiProfileName spans 92–103. Its index 13 follows from the thirteen properties declared
    /// before it.
    /// </summary>
    public virtual string WiFiProfileName
    {
      get
      {
        var ____result____ = GetStringSafe(Holder, 92, 12, 13);

        GC.KeepAlive(this);
        return ____result____;
      }
      set
      {
        SetStringSafe(value, Holder, 92, 12);

        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// RASPeer starts at 112, leaving 104–111 for BSSID, which is declared near the end of the
    /// class. RASPeer's slot ends at 124, and bytes 124–127 are unused, so TimeCreated sits at 128.
    /// </summary>
    public virtual string RASPeer
    {
      get
      {
        var ____result____ = GetStringSafe(Holder, 112, 12, 14);

        GC.KeepAlive(this);
        return ____result____;
      }
      set
      {
        SetStringSafe(value, Holder, 112, 12);

        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// The four 8-byte time fields lie back to back from 128 to 159 and are returned as raw ulong
    /// values with no unit conversion.
    /// </summary>
    public virtual ulong TimeCreated
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          // The byte* addition makes 128 a byte offset; the cast to ulong* then reads 8 bytes from
          // there.
          var ____result____ = *((ulong*)((byte*)holder.GetValue() + 128));

          // Keeps the holder and the wrapper reachable past the dereference, so the native memory
          // behind the pointer is not collected while it is being read.
          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((ulong*)((byte*)Holder.GetValue() + 128)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual ulong TimeConnected
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((ulong*)((byte*)holder.GetValue() + 136));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((ulong*)((byte*)Holder.GetValue() + 136)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// TimeCounter and TimeCounterAll are independent fields at 144 and 152; nothing here derives
    /// one from the other.
    /// </summary>
    public virtual ulong TimeCounter
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((ulong*)((byte*)holder.GetValue() + 144));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((ulong*)((byte*)Holder.GetValue() + 144)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual ulong TimeCounterAll
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((ulong*)((byte*)holder.GetValue() + 152));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((ulong*)((byte*)Holder.GetValue() + 152)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// ConnectedProgram, DefPrinter and WallPaper take three consecutive 12-byte slots at 160, 172
    /// and 184, ending at 196 where IPNets begins.
    /// </summary>
    public virtual string ConnectedProgram
    {
      get
      {
        var ____result____ = GetStringSafe(Holder, 160, 12, 19);

        GC.KeepAlive(this);
        return ____result____;
      }
      set
      {
        SetStringSafe(value, Holder, 160, 12);

        GC.KeepAlive(this);
      }
    }

    public virtual string DefPrinter
    {
      get
      {
        var ____result____ = GetStringSafe(Holder, 172, 12, 20);

        GC.KeepAlive(this);
        return ____result____;
      }
      set
      {
        SetStringSafe(value, Holder, 172, 12);

        GC.KeepAlive(this);
      }
    }

    public virtual string WallPaper
    {
      get
      {
        var ____result____ = GetStringSafe(Holder, 184, 12, 21);

        GC.KeepAlive(this);
        return ____result____;
      }
      set
      {
        SetStringSafe(value, Holder, 184, 12);

        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// IPNets has only a getter. The list in the 12-byte slot at 196 is reached through the object
    /// that GetExtendedListSafe returns, and the property itself cannot be reassigned.
    /// </summary>
    public virtual IExtendedList<IpMask> IPNets
    {
      get
      {
        // Index 22 continues the same declaration-order count that the string getters use.
        var ____result____ = GetExtendedListSafe<IpMask>(Holder, 196, 12, 22);

        GC.KeepAlive(this);
        return ____result____;
      }
    }

    /// <summary>
    /// IP is a nested IpMask of 64 bytes at 208, the same size IpMaskRange passes for its IpMask
    /// field. It ends at 272, where GwIPv4 begins.
    /// </summary>
    public virtual IpMask IP
    {
      get
      {
        // The third argument, 64, is the nested struct's size, and 23 continues the
        // declaration-order index.
        var ____result____ = GetStructSafe<IpMask>(Holder, 208, 64, 23);

        GC.KeepAlive(this);
        return ____result____;
      }
      set
      {
        // The setter does not replace the nested object. It fetches the current IpMask through the
        // getter and calls op_Assign on it with value.
        IP.op_Assign(value);
      }
    }

    /// <summary>
    /// GwIPv4 is a 4-byte value at 272. Bytes 276–279 are unused, and GwMac starts at the 8-byte
    /// boundary 280.
    /// </summary>
    public virtual uint GwIPv4
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 272));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      // Writes through the pointer with Holder read inline, then keeps only the wrapper alive
      // until the write is done.
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 272)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual ulong GwMac
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((ulong*)((byte*)holder.GetValue() + 280));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((ulong*)((byte*)Holder.GetValue() + 280)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// DhcpIPv4 and DhcpMac repeat the gateway layout: a uint at 288, four unused bytes, then a
    /// ulong at 296.
    /// </summary>
    public virtual uint DhcpIPv4
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 288));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 288)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual ulong DhcpMac
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((ulong*)((byte*)holder.GetValue() + 296));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((ulong*)((byte*)Holder.GetValue() + 296)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Settings, Severity, State and Connectivity sit at 304, 308, 312 and 316, each read and
    /// written as a raw uint.
    /// </summary>
    public virtual uint Settings
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 304));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 304)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual uint Severity
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 308));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 308)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual uint State
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 312));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 312)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// BSSID is declared here but reads offset 104, between WiFiProfileName and RASPeer. Moving
    /// this declaration does not move its memory.
    /// </summary>
    public virtual ulong BSSID
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((ulong*)((byte*)holder.GetValue() + 104));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((ulong*)((byte*)Holder.GetValue() + 104)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual uint Connectivity
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 316));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 316)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// StatisticsSent at 320 is the last mapped field. Its 4 bytes end at 324, inside the 328-byte
    /// Size.
    /// </summary>
    public virtual uint StatisticsSent
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 320));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 320)) = value;
        }

        GC.KeepAlive(this);
      }
    }
    #endregion
  }
}
