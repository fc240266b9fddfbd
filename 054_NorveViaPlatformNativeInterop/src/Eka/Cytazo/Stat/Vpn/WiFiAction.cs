/*
 * Wraps a native Wi-Fi action record held by an IStructHolder and exposes its fields as read-only
 * properties at fixed byte offsets. Scalar and string fields are copied out on each read.
 * Byte-array fields come back as FieldByteBuffer views that read and write native memory directly.
 * Each getter keeps the wrapper alive with GC.KeepAlive until its read is done.
 */
using System;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using eka;
using eka.types;
using cytazo.stat.vpn;
using cytazo.stat;

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn
{
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 0xF7339CCB)]
  public partial class WiFiAction : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    /// <summary>
    /// 0xF7339CCB matches the id in the NativeStructInfo attribute. The protected overloads let
    /// derived wrappers pass their own id.
    /// </summary>
    internal WiFiAction(Details.IStructHolder holder) : base(holder, 0xF7339CCB){}

    internal unsafe WiFiAction(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 0xF7339CCB){}

    protected unsafe WiFiAction(Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id){}

    protected WiFiAction(Details.IStructHolder holder, uint id) : base(holder, id){}

    /// <summary>
    /// Reinterprets the holder's address as the native struct, hiding the base member of the same
    /// name.
    /// </summary>
    internal unsafe new cytazo.stat.vpn.WiFiAction* v()
    {
      return (cytazo.stat.vpn.WiFiAction*)m_holder.GetValue();
    }


    public enum NetworkSecurityType : uint
    {
      Secure = 0U,
      Insecure = 1U,
      Unknown = 2U,
    }


    public enum NetworkType : uint
    {
      Public = 0U,
      Private = 1U,
      Unknown = 2U,
    }


    public unsafe uint ModificationType
    {
      get
      {
        var result = (uint)(*((cytazo.stat.vpn.WiFiAction*)m_holder.GetValue())).m_modificationType;
        GC.KeepAlive(this);
        GC.KeepAlive(this);

        return result;
      }
    }

    public unsafe uint ConnectionMode
    {
      get
      {
        // The connection mode sits at byte offset 4 and is read through the m_value field of its
        // traits type.
        var result = (uint)(*((cytazo.stat.vpn.IpTruncConnectModeTraits*)((byte *)m_holder.GetValue() + 4))).m_value;
        GC.KeepAlive(this);
        GC.KeepAlive(this);

        return result;
      }
    }

    public unsafe string Ssid
    {
      get
      {
        // The c_str text is copied into a new managed string, so the result does not depend on
        // native memory afterwards.
        var result = new string(((eka.types.WideString*)((byte *)m_holder.GetValue() + 16))->c_str());
        GC.KeepAlive(this);
        GC.KeepAlive(this);

        return result;
      }
    }

    public unsafe Details.FieldByteBuffer NetworkId
    {
      get
      {
        var pointer = (byte *)m_holder.GetValue() + 48;
        // A 32-byte view starting at offset 48. Country below is a 2-byte view at offset 80.
        var result = new Details.FieldByteBuffer(new Details.StructHolderFieldReference(m_holder, pointer), 32);
        GC.KeepAlive(this);
        GC.KeepAlive(this);

        return result;
      }
    }

    public unsafe Details.FieldByteBuffer Country
    {
      get
      {
        var pointer = (byte *)m_holder.GetValue() + 80;
        var result = new Details.FieldByteBuffer(new Details.StructHolderFieldReference(m_holder, pointer), 2);
        GC.KeepAlive(this);
        GC.KeepAlive(this);

        return result;
      }
    }


    /// <summary>
    /// Two wrappers are equal when their scalar fields and Ssid match and both byte fields hold the
    /// same sequence. KeepAlive(obj) keeps the other wrapper alive until the comparison ends.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      var target = obj as WiFiAction;
      if (target == null)
        return false;

      var result = ModificationType == target.ModificationType && ConnectionMode == target.ConnectionMode && NetworkSecurityTypeProperty == target.NetworkSecurityTypeProperty && NetworkTypeProperty == target.NetworkTypeProperty &&
          Ssid == target.Ssid &&
          NetworkId.SequenceEqual(target.NetworkId) &&
          Country.SequenceEqual(target.Country);

      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      return result;
    }
  }
}
