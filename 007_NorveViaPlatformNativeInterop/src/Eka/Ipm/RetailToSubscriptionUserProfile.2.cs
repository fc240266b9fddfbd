using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
  /// <summary>
  /// RetailToSubscriptionUserProfile.
  /// RetailToSubscriptionUserProfile object
  ///<remarks>
  /// Auto-generated. Do not edit directly.
  ///</remarks>
  /// </summary>
  [NativeStructInfo(Id = 3826454829u)]
  public partial class RetailToSubscriptionUserProfile : EkaStruct, IUnknownStruct
  {
    /// <summary>
    /// Class constructor.
    ///<param name="holder">Struct holder</param>
    ///</summary>
    internal RetailToSubscriptionUserProfile (IStructHolder holder) : base(holder, 3826454829u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///</summary>
    internal unsafe RetailToSubscriptionUserProfile (IStructHolder owner, void* pointer) : base(owner, pointer, 3826454829u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///<param name="id">retail_to_subscription_user_profile ID</param>
    ///</summary>
    protected unsafe RetailToSubscriptionUserProfile (IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

    protected RetailToSubscriptionUserProfile (IStructHolder holder, uint id) : base(holder, id) {}

    internal unsafe ipm.RetailToSubscriptionUserProfile* GetNativePointer()
    {
      return (ipm.RetailToSubscriptionUserProfile*) GetNativeValue();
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
        var thisObj = obj as RetailToSubscriptionUserProfile;
        if (thisObj == null) return false;
        bool _result;
        _result = Title == thisObj.Title && Description == thisObj.Description && IconUri == thisObj.IconUri && AcceptButtonName == thisObj.AcceptButtonName ? true : false;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return _result;
    }
  }// RetailToSubscriptionUserProfile
}// NorveVia.Platform.NativeInterop.Eka.Ipm
