using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
  /// <summary>
  /// IPM multi user persistent settings.
  /// IpmMultiUserPersistentSettings object
  ///<remarks>
  /// Auto-generated. Do not edit directly.
  ///</remarks>
  /// </summary>
  [NativeStructInfo(Id = 3605699400u)]
  public partial class IpmMultiUserPersistentSettings : EkaStruct, IUnknownStruct
  {
    /// <summary>
    /// Class constructor.
    ///<param name="holder">Struct holder</param>
    ///</summary>
    internal IpmMultiUserPersistentSettings (IStructHolder holder) : base(holder, 3605699400u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///</summary>
    internal unsafe IpmMultiUserPersistentSettings (IStructHolder owner, void* pointer) : base(owner, pointer, 3605699400u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///<param name="id">ipm_multi_user_persistent_settings ID</param>
    ///</summary>
    protected unsafe IpmMultiUserPersistentSettings (IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

    protected IpmMultiUserPersistentSettings (IStructHolder holder, uint id) : base(holder, id) {}

    internal unsafe product_platform.ipm.IpmMultiUserPersistentSettings* GetNativePointer()
    {
      return (product_platform.ipm.IpmMultiUserPersistentSettings*) GetNativeValue();
    }// GetNativePointer

#region Fields

    /// <summary>
    /// Item by field name.
    ///</summary>
    public unsafe IList<InternalIpmUserPersistentSettings> PerUserSettings
    {
      get {
        void* ret = GetNativeValue();
        var retWrap = new InternalIpmUserPersistentSettingsList(new StructHolderFieldReference(m_holder, ret));
        GC.KeepAlive(this);
        return retWrap;
      }
    }
#endregion

[return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals (object obj)
    {
        if (obj == null) return false;
        var thisObj = obj as IpmMultiUserPersistentSettings;
        if (thisObj == null) return false;
        bool _result;
        _result = PerUserSettings.SequenceEqual(thisObj.PerUserSettings) && DefaultUserSettings.Equals(thisObj.DefaultUserSettings) && SystemGlobalSettings.Equals(thisObj.SystemGlobalSettings) ? true : false;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return _result;
    }
  }// IpmMultiUserPersistentSettings
}// NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
