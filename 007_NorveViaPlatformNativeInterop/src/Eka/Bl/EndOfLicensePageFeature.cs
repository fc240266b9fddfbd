using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  /// <summary>
  /// EndOfLicensePageFeature.
  /// EndOfLicensePageFeature object
  ///<remarks>
  /// Auto-generated. Do not edit directly.
  ///</remarks>
  /// </summary>
  [NativeStructInfo(Id = 3868304968u)]
  public partial class EndOfLicensePageFeature : EkaStruct, IUnknownStruct
  {
    /// <summary>
    /// Class constructor.
    ///<param name="holder">Struct holder</param>
    ///</summary>
    internal EndOfLicensePageFeature (IStructHolder holder) : base(holder, 3868304968u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///</summary>
    internal unsafe EndOfLicensePageFeature (IStructHolder owner, void* pointer) : base(owner, pointer, 3868304968u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///<param name="id">end_of_license_page_feature ID</param>
    ///</summary>
    protected unsafe EndOfLicensePageFeature (IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

    protected EndOfLicensePageFeature (IStructHolder holder, uint id) : base(holder, id) {}

    internal unsafe bl.EndOfLicensePageFeature* GetNativePointer()
    {
      return (bl.EndOfLicensePageFeature*) GetNativeValue();
    }// GetNativePointer

[return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals (object obj)
    {
        if (obj == null) return false;
        var thisObj = obj as EndOfLicensePageFeature;
        if (thisObj == null) return false;
        bool _result;
        _result = Feature == thisObj.Feature ? true : false;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return _result;
    }
  }// EndOfLicensePageFeature
}// NorveVia.Platform.NativeInterop.Eka.Bl
