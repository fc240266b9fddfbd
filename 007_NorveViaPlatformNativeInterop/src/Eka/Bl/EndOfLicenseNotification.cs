using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  /// <summary>
  /// EndOfLicenseNotification.
  /// EndOfLicenseNotification object
  ///<remarks>
  /// Auto-generated. Do not edit directly.
  ///</remarks>
  /// </summary>
  [NativeStructInfo(Id = 337991016u)]
  public partial class EndOfLicenseNotification : EkaStruct, IUnknownStruct
  {
    /// <summary>
    /// Class constructor.
    ///<param name="holder">Struct holder</param>
    ///</summary>
    internal EndOfLicenseNotification (IStructHolder holder) : base(holder, 337991016u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///</summary>
    internal unsafe EndOfLicenseNotification (IStructHolder owner, void* pointer) : base(owner, pointer, 337991016u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///<param name="id">end_of_license_notification ID</param>
    ///</summary>
    protected unsafe EndOfLicenseNotification (IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

    protected EndOfLicenseNotification (IStructHolder holder, uint id) : base(holder, id) {}

    internal unsafe bl.EndOfLicenseNotification* GetNativePointer()
    {
      return (bl.EndOfLicenseNotification*) GetNativeValue();
    }// GetNativePointer

#region Fields

    /// <summary>
    /// Item by field name.
    ///</summary>
    public unsafe NorveVia.Platform.NativeInterop.Eka.Ipm.EndOfLicensePage PageContent
    {
      get {
        var ret = (bl.EndOfLicenseNotification*) GetNativeValue();
        var retWrap = new NorveVia.Platform.NativeInterop.Eka.Ipm.EndOfLicensePage(m_holder, ret);
        GC.KeepAlive(this);
        return retWrap;
      } // get
      set {
        void* tmp = value.NativeValue;
        Module1.AssignPage((ipm.Page*) GetNativeValue(), (ipm.Page*) tmp);
        GC.KeepAlive(this);
        GC.KeepAlive(value);
        GC.KeepAlive(this);
      } // set
    }
#endregion

[return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals (object obj)
    {
        if (obj == null) return false;
        var thisObj = obj as EndOfLicenseNotification;
        if (thisObj == null) return false;
        bool _result;
        _result = PageContent.Equals(thisObj.PageContent) && PageType == thisObj.PageType && Features.SequenceEqual(thisObj.Features) ? true : false;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return _result;
    }
  }// EndOfLicenseNotification
}// NorveVia.Platform.NativeInterop.Eka.Bl
