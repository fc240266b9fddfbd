/*
 * Exposes a native agreement-acceptance record as Type text at offset 0 and an IsAccepted byte at
 * 32. Both are read and written in place through the holder's pointer, and Equals matches on both
 * fields.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Core.Prague;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  [NativeStructInfo(Id = 3703907247U)]
  public partial class AgreementIdAcceptance : EkaStruct, IUnknownStruct
  {
    internal AgreementIdAcceptance(IStructHolder holder) : base(holder, 3703907247U)
    {
    }

    internal unsafe AgreementIdAcceptance(IStructHolder owner, void* pointer) : base(owner, pointer, 3703907247U)
    {
    }

    protected unsafe AgreementIdAcceptance(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }

    protected AgreementIdAcceptance(IStructHolder holder, uint id) : base(holder, id)
    {
    }

    /// <summary>
    /// Hands out the holder's raw pointer typed as the native record, without copying it.
    /// </summary>
    internal new unsafe bl.AgreementIdAcceptance* v()
    {
      return (bl.AgreementIdAcceptance*) m_holder.GetValue();
    }

    public unsafe string Type
    {
      get
      {
        // The getter copies the text into a new managed string, so a string already returned does
        // not follow later writes through the setter.
        string str = new string(Module1.inn((eka.types.bz*) m_holder.GetValue()));
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return str;
      }
      set
      {
        // The agreements proxies fill new records so: a native text of 32 bytes at 0, before IsAccepted at 32.
        m_holder.SetString(value, 0, 32);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe bool IsAccepted
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        // Any nonzero byte counts as accepted. The setter stores only 1 or 0.
        bool flag = (uint) *(sbyte*) ((nint) m_holder.GetValue() + 32) > 0U;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return flag;
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        *(sbyte*) ((nint) m_holder.GetValue() + 32) = Convert.ToSByte(value);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      bool flag;
      if (obj == null)
        flag = false;
      else if (!(obj is AgreementIdAcceptance acceptance))
      {
        flag = false;
      }
      else
      {
        bool flag1;
        int num;
        // Null or a different type gives false. IsAccepted is read from the other record only when
        // the Type strings are equal.
        if (!(Type == acceptance.Type))
          flag1 = false;
        else
          flag1 = IsAccepted == acceptance.IsAccepted;
        num = flag1 ? 1 : 0;
        bool flag2 = num != 0;
        GC.KeepAlive((object) this);
        GC.KeepAlive(obj);
        flag = flag2;
      }
      return flag;
    }
  }
}
