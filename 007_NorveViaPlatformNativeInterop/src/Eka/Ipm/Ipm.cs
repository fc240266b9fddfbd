/*
 * Wraps three native marketplace structs: a product popup's text content, a system-requirements
 * link and an agreements link. Each wrapper copies string fields from native memory into new
 * managed strings and ends each read with GC.KeepAlive, so the wrapper outlives the raw pointer.
 * Equals in each class compares its string fields one by one with ==, reading the next field only
 * after the previous one matched. The requirements and agreements wrappers have the same Link and
 * ButtonTitle shape, but both derive directly from EkaStruct, so an instance of one never equals
 * an instance of the other.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ipm {
  using System;
  using System.Runtime.InteropServices;
  using NorveVia.Platform.NativeInterop.Details;
  using NorveVia.UI.Framework.Eka.ExternalApi;
  using NorveVia.UI.Framework.Eka.Optional;
  using NorveVia.UI.Framework.Eka.CompletionSources;
  using NorveVia.UI.Framework.Eka.NativeStructs;
  using NorveVia.UI.Framework.Eka.Objects;
  using NorveVia.UI.Framework.Eka.Utils;

  [NativeStructInfoAttribute(Id = 3140791207u)]
  public partial class MarketplaceProductPopup : EkaStruct, IUnknownStruct
  {

    internal MarketplaceProductPopup(IStructHolder holder)
      : base(holder, 3140791207u)
    { }

    /// <summary>
    /// Binds this wrapper to the native popup at pointer, kept by owner, and tags it with the
    /// popup's struct id; the protected forms take the id from a subclass.
    /// </summary>
    internal unsafe MarketplaceProductPopup(IStructHolder owner, void* pointer)
      : base(owner, pointer, 3140791207u)
    { }

    protected unsafe MarketplaceProductPopup(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    { }

    protected MarketplaceProductPopup(IStructHolder holder, uint id)
      : base(holder, id)
    { }

    internal unsafe ipm.MarketplaceProductPopup* ToNativePopup()
    {
      return (ipm.MarketplaceProductPopup*)GetNativeValue();
    }

    public unsafe string Title
    {
      get
      {
        // Title is read from the start of the native struct and copied, so later changes to the
        // native text do not alter the returned string.
        string rval = new String(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)(GetNativeValue())));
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
      MarketplaceProductPopup otherCasted = obj as MarketplaceProductPopup;
      if (otherCasted == null)
      {
        return false;
      }
      bool rval = false;
      var Val1 = otherCasted.Title;
      // Title, Description and DescriptionHtmlUri must all match for true; two null values count
      // as equal under ==.
      if (Title == Val1)
      {
        var Val2 = otherCasted.Description;
        if (Description == Val2)
        {
          var Val3 = otherCasted.DescriptionHtmlUri;
          if (DescriptionHtmlUri == Val3)
          {
            rval = true;
          }
        }
      }
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);
      return rval;
    }

  }

  [NativeStructInfoAttribute(Id = 4103519855u)]
  public partial class MarketplaceProductSystemRequirements : EkaStruct, IUnknownStruct
  {

    internal MarketplaceProductSystemRequirements(IStructHolder holder)
      : base(holder, 4103519855u)
    { }

    internal unsafe MarketplaceProductSystemRequirements(IStructHolder owner, void* pointer)
      : base(owner, pointer, 4103519855u)
    { }

    protected unsafe MarketplaceProductSystemRequirements(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    { }

    protected MarketplaceProductSystemRequirements(IStructHolder holder, uint id)
      : base(holder, id)
    { }

    /// <summary>
    /// Returns a typed pointer into memory reached through the holder; keep this wrapper reachable
    /// while the pointer is in use.
    /// </summary>
    internal unsafe ipm.MarketplaceProductSystemRequirements* ToNativeSystemRequirements()
    {
      return (ipm.MarketplaceProductSystemRequirements*)GetNativeValue();
    }

    public unsafe string Link
    {
      get
      {
        // Link copies the native characters into a fresh managed string on every read.
        string rval = new String(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)(GetNativeValue())));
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
      MarketplaceProductSystemRequirements otherCasted = obj as MarketplaceProductSystemRequirements;
      if (otherCasted == null)
      {
        return false;
      }
      bool rval = false;
      var Val1 = otherCasted.Link;
      // Link is checked before ButtonTitle, so ButtonTitle is read only when the links match.
      if (Link == Val1)
      {
        var Val2 = otherCasted.ButtonTitle;
        if (ButtonTitle == Val2)
        {
          rval = true;
        }
      }
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);
      return rval;
    }

  }

  [NativeStructInfoAttribute(Id = 302292582u)]
  public partial class MarketplaceProductAgreements : EkaStruct, IUnknownStruct
  {

    internal MarketplaceProductAgreements(IStructHolder holder)
      : base(holder, 302292582u)
    { }

    internal unsafe MarketplaceProductAgreements(IStructHolder owner, void* pointer)
      : base(owner, pointer, 302292582u)
    { }

    protected unsafe MarketplaceProductAgreements(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    { }

    protected MarketplaceProductAgreements(IStructHolder holder, uint id)
      : base(holder, id)
    { }

    internal unsafe ipm.MarketplaceProductAgreements* ToNativeAgreements()
    {
      return (ipm.MarketplaceProductAgreements*)GetNativeValue();
    }

    public unsafe string Link
    {
      get
      {
        string rval = new String(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)(GetNativeValue())));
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
      // as returns null for a MarketplaceProductSystemRequirements even though it has the same
      // fields, because the two classes are unrelated.
      MarketplaceProductAgreements otherCasted = obj as MarketplaceProductAgreements;
      if (otherCasted == null)
      {
        return false;
      }
      bool rval = false;
      var Val1 = otherCasted.Link;
      if (Link == Val1)
      {
        var Val2 = otherCasted.ButtonTitle;
        if (ButtonTitle == Val2)
        {
          rval = true;
        }
      }
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);
      return rval;
    }

  }
}
