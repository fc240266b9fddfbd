using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
  /// <summary>
  /// RetailToSubscriptionFirstRunWizard.
  /// RetailToSubscriptionFirstRunWizard object
  ///<remarks>
  /// Auto-generated. Do not edit directly.
  ///</remarks>
  /// </summary>
  [NativeStructInfo(Id = 3486293944u)]
  public partial class RetailToSubscriptionFirstRunWizard : EkaStruct, IUnknownStruct
  {
    /// <summary>
    /// Class constructor.
    ///<param name="holder">Struct holder</param>
    ///</summary>
    internal RetailToSubscriptionFirstRunWizard (IStructHolder holder) : base(holder, 3486293944u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///</summary>
    internal unsafe RetailToSubscriptionFirstRunWizard (IStructHolder owner, void* pointer) : base(owner, pointer, 3486293944u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///<param name="id">retail_to_subscription_first_run_wizard ID</param>
    ///</summary>
    protected unsafe RetailToSubscriptionFirstRunWizard (IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

    protected RetailToSubscriptionFirstRunWizard (IStructHolder holder, uint id) : base(holder, id) {}

    internal unsafe ipm.RetailToSubscriptionFirstRunWizard* GetNativePointer()
    {
      return (ipm.RetailToSubscriptionFirstRunWizard*) GetNativeValue();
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
        var thisObj = obj as RetailToSubscriptionFirstRunWizard;
        if (thisObj == null) return false;
        bool _result;
        _result = Title == thisObj.Title && Description == thisObj.Description && AcceptButtonName == thisObj.AcceptButtonName && CancelButtonName == thisObj.CancelButtonName ? true : false;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return _result;
    }
  }// RetailToSubscriptionFirstRunWizard
}// NorveVia.Platform.NativeInterop.Eka.Ipm
