using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
  /// <summary>
  /// KlProductInstallationState.
  /// KlProductInstallationState object
  ///<remarks>
  /// Auto-generated. Do not edit directly.
  ///</remarks>
  /// </summary>
  [NativeStructInfo(Id = 1437633420u)]
  public partial class KlProductInstallationState : EkaStruct, IUnknownStruct
  {
    /// <summary>
    /// Class constructor.
    ///<param name="holder">Struct holder</param>
    ///</summary>
    internal KlProductInstallationState (IStructHolder holder) : base(holder, 1437633420u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///</summary>
    internal unsafe KlProductInstallationState (IStructHolder owner, void* pointer) : base(owner, pointer, 1437633420u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///<param name="id">kl_product_installation_state ID</param>
    ///</summary>
    protected unsafe KlProductInstallationState (IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

    protected KlProductInstallationState (IStructHolder holder, uint id) : base(holder, id) {}

    internal unsafe kis.ui.KlProductInstallationState* GetNativePointer()
    {
      return (kis.ui.KlProductInstallationState*) GetNativeValue();
    }// GetNativePointer

[return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals (object obj)
    {
        if (obj == null) return false;
        var thisObj = obj as KlProductInstallationState;
        if (thisObj == null) return false;
        bool _result;
        _result = State == thisObj.State && DownloadResult == thisObj.DownloadResult && InstallResult == thisObj.InstallResult ? true : false;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return _result;
    }
  }// KlProductInstallationState
}// NorveVia.Platform.NativeInterop.Eka.Kis.Ui
