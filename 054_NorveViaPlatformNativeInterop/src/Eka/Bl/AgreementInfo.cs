/*
 * Presents a native agreement-info record made of an Agreement struct at offset 0, an
 * AcceptanceFact struct at 96 and Path text at 176. The nested getters return views built on this
 * record's holder that point inside it. The setters pass the target slot and the source record's
 * pointer to Module1.fzy or Module1.fzz. Equals compares the three parts in order.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements;
using NorveVia.UI.Core.Prague;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  [NativeStructInfo(Id = 251179218U)]
  public class AgreementInfo : EkaStruct, IUnknownStruct
  {
    internal AgreementInfo(IStructHolder holder) : base(holder, 251179218U)
    {
    }

    internal unsafe AgreementInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 251179218U)
    {
    }

    protected unsafe AgreementInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }

    protected AgreementInfo(IStructHolder holder, uint id) : base(holder, id)
    {
    }

    internal new unsafe bl.AgreementInfo* v()
    {
      return (bl.AgreementInfo*) m_holder.GetValue();
    }

    public unsafe Agreement Agreement
    {
      get
      {
        bl.AgreementInfo* srcPtr = (bl.AgreementInfo*) m_holder.GetValue();
        // Agreement sits at offset 0, so its view uses the record's base address. Each call builds
        // a new view.
        Agreement agreement = new Agreement(m_holder, (void*) srcPtr);
        GC.KeepAlive((object) this);
        return agreement;
      }
      set
      {
        // A null value throws NullReferenceException before any native call. KeepAlive on value
        // keeps the source record reachable through the call.
        void* pointer = value.m_holder.GetValue();
        Module1.fzy((licensing.agreements.Agreement*) m_holder.GetValue(), (licensing.agreements.Agreement*) pointer);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) value);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe AcceptanceFact AcceptanceFact
    {
      get
      {
        bl.AgreementInfo* srcPtr = (bl.AgreementInfo*) m_holder.GetValue();
        AcceptanceFact acceptanceFact = new AcceptanceFact(m_holder, (void*) ((nint) srcPtr + 96));
        GC.KeepAlive((object) this);
        return acceptanceFact;
      }
      set
      {
        void* pointer = value.m_holder.GetValue();
        Module1.fzz((licensing.agreements.AcceptanceFact*) ((nint) m_holder.GetValue() + 96), (licensing.agreements.AcceptanceFact*) pointer);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) value);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe string Path
    {
      get
      {
        // Path is cast to eka.types.cb, read through Module1.inl and copied into a new managed
        // string.
        string str = new string(Module1.inl((eka.types.cb*) ((nint) m_holder.GetValue() + 176)));
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return str;
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      bool flag;
      if (obj == null)
        flag = false;
      else if (!(obj is AgreementInfo agreementInfo))
      {
        flag = false;
      }
      else
      {
        // The && chain stops at the first mismatch, so AcceptanceFact and Path are read only when
        // the agreements are equal.
        bool flag3 = Agreement.Equals((object) agreementInfo.Agreement) && AcceptanceFact.Equals((object) agreementInfo.AcceptanceFact) && Path == agreementInfo.Path;
        GC.KeepAlive((object) this);
        GC.KeepAlive(obj);
        flag = flag3;
      }
      return flag;
    }
  }
}
