/*
 * Wraps a native activation-data struct held by an IStructHolder, exposes its fields as managed
 * properties and compares instances by value. Each constructor ties the wrapper to native memory
 * and to this class's struct id. Property getters read through GetNativeValue and end with
 * GC.KeepAlive, so the wrapper stays reachable while the raw pointer is in use. Equals compares
 * five fields in a fixed order and stops at the first mismatch.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation {
  using System;
  using System.Runtime.InteropServices;
  using NorveVia.Platform.NativeInterop.Details;
  using NorveVia.UI.Framework.Eka.ExternalApi;
  using NorveVia.UI.Framework.Eka.Optional;
  using NorveVia.UI.Framework.Eka.CompletionSources;
  using NorveVia.UI.Framework.Eka.NativeStructs;
  using NorveVia.UI.Framework.Eka.Objects;
  using NorveVia.UI.Framework.Eka.Utils;

  [NativeStructInfoAttribute(Id = 1358009852u)]
  public partial class UcpHybridActivationData : EkaStruct, IUnknownStruct
  {

    internal UcpHybridActivationData(IStructHolder holder)
      : base(holder, 1358009852u)
    { }

    /// <summary>
    /// Binds to the native struct at pointer under owner; the protected forms let a subclass pass
    /// its own struct id instead of this class's.
    /// </summary>
    internal unsafe UcpHybridActivationData(IStructHolder owner, void* pointer)
      : base(owner, pointer, 1358009852u)
    { }

    protected unsafe UcpHybridActivationData(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    { }

    protected UcpHybridActivationData(IStructHolder holder, uint id)
      : base(holder, id)
    { }

    internal unsafe bl.activation.UcpHybridActivationData* ToNativeActivationData()
    {
      return (bl.activation.UcpHybridActivationData*)GetNativeValue();
    }

    public unsafe string ActivationCode
    {
      get
      {
        // new String copies the text into a managed string, so the returned value does not depend
        // on the native buffer afterwards.
        string rval = new String(Module1.abth((NativeLayouts.types.NativeTextBuffer*)(GetNativeValue())));
        GC.KeepAlive(this);
        return rval;
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      // as also accepts subclass instances, so a derived object is compared here only on these
      // five fields.
      UcpHybridActivationData otherCasted = obj as UcpHybridActivationData;
      if (otherCasted == null)
      {
        return false;
      }
      bool rval = false;
      var Val0 = otherCasted.ActivationCode;
      // Strings compare by value with ==, and two null codes count as equal; each later field is
      // read only when every earlier field matched.
      if (ActivationCode == Val0)
      {
        var Val1 = otherCasted.SignedUserBinding;
        if (SignedUserBinding == Val1)
        {
          var Val2 = otherCasted.ScenarioId;
          if (ScenarioId == Val2)
          {
            var Val3 = otherCasted.OldABTicketHeader;
            if (OldABTicketHeader == Val3)
            {
              var Val4 = otherCasted.LicenseId;
              if (LicenseId == Val4)
              {
                rval = true;
              }
            }
          }
        }
      }
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);
      return rval;
    }

  }
}
