using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
  /// <summary>
  /// RecommendationPromoPage.
  /// RecommendationPromoPage object
  ///<remarks>
  /// Auto-generated. Do not edit directly.
  ///</remarks>
  /// </summary>
  [NativeStructInfo(Id = 279430795u)]
  public partial class RecommendationPromoPage : EkaStruct, IUnknownStruct
  {
    /// <summary>
    /// Class constructor.
    ///<param name="holder">Struct holder</param>
    ///</summary>
    internal RecommendationPromoPage (IStructHolder holder) : base(holder, 279430795u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///</summary>
    internal unsafe RecommendationPromoPage (IStructHolder owner, void* pointer) : base(owner, pointer, 279430795u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///<param name="id">recommendation_promo_page ID</param>
    ///</summary>
    protected unsafe RecommendationPromoPage (IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

    protected RecommendationPromoPage (IStructHolder holder, uint id) : base(holder, id) {}

    internal unsafe ipm.RecommendationPromoPage* GetNativePointer()
    {
      return (ipm.RecommendationPromoPage*) GetNativeValue();
    }// GetNativePointer

#region Fields

    /// <summary>
    /// Item by field name.
    ///</summary>
    public unsafe string Title
    {
      get {
        string ret = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*) GetNativeValue()));
        GC.KeepAlive(this);
        return ret;
      }
    }
#endregion

[return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals (object obj)
    {
        if (obj == null) return false;
        var thisObj = obj as RecommendationPromoPage;
        if (thisObj == null) return false;
        bool _result;
        _result = Title == thisObj.Title && Subtitle == thisObj.Subtitle && SubtitleDescription == thisObj.SubtitleDescription && Description == thisObj.Description && DescriptionHtmlUri == thisObj.DescriptionHtmlUri && ImageUri == thisObj.ImageUri ? true : false;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return _result;
    }
  }// RecommendationPromoPage
}// NorveVia.Platform.NativeInterop.Eka.Ipm
