using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
  /// <summary>
  /// Internal ipmUserPersistentSettings.
  /// InternalIpmUserPersistentSettings object
  ///<remarks>
  /// Auto-generated. Do not edit directly.
  ///</remarks>
  /// </summary>
  [NativeStructInfo(Id = 3356536260u)]
  public partial class InternalIpmUserPersistentSettings : EkaStruct, IUnknownStruct
  {
    /// <summary>
    /// Class constructor.
    ///<param name="holder">Struct holder</param>
    ///</summary>
    internal InternalIpmUserPersistentSettings (IStructHolder holder) : base(holder, 3356536260u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///</summary>
    internal unsafe InternalIpmUserPersistentSettings (IStructHolder owner, void* pointer) : base(owner, pointer, 3356536260u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///<param name="id">internal_ipm_user_persistent_settings ID</param>
    ///</summary>
    protected unsafe InternalIpmUserPersistentSettings (IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

    protected InternalIpmUserPersistentSettings (IStructHolder holder, uint id) : base(holder, id) {}

    internal unsafe product_platform.ipm.InternalIpmUserPersistentSettings* GetNativePointer()
    {
      return (product_platform.ipm.InternalIpmUserPersistentSettings*) GetNativeValue();
    }// GetNativePointer

#region Fields

    /// <summary>
    /// Item by field name.
    ///</summary>
    public unsafe string UserSid
    {
      get {
        string ret = new string(Module1.ReadNativeTextChars((NativeLayouts.types.NativeTextBuffer*) GetNativeValue()));
        GC.KeepAlive(this);
        return ret;
      }
    }
#endregion

[return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals (object obj)
    {
        if (obj == null) return false;
        var thisObj = obj as InternalIpmUserPersistentSettings;
        if (thisObj == null) return false;
        bool _result;
        _result = UserSid == thisObj.UserSid && Settings.Equals(thisObj.Settings) ? true : false;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return _result;
    }
  }// InternalIpmUserPersistentSettings
}// NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
