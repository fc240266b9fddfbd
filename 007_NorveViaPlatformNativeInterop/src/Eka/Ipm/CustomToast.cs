using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
  /// <summary>
  /// CustomToast.
  /// CustomToast object
  ///<remarks>
  /// Auto-generated. Do not edit directly.
  ///</remarks>
  /// </summary>
  [NativeStructInfo(Id = 1929154929u)]
  public partial class CustomToast : EkaStruct, IUnknownStruct
  {
    /// <summary>
    /// Class constructor.
    ///<param name="holder">Struct holder</param>
    ///</summary>
    internal CustomToast (IStructHolder holder) : base(holder, 1929154929u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///</summary>
    internal unsafe CustomToast (IStructHolder owner, void* pointer) : base(owner, pointer, 1929154929u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///<param name="id">custom_toast ID</param>
    ///</summary>
    protected unsafe CustomToast (IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

    protected CustomToast (IStructHolder holder, uint id) : base(holder, id) {}

    internal unsafe ipm.CustomToast* GetNativePointer()
    {
      return (ipm.CustomToast*) GetNativeValue();
    }// GetNativePointer

#region Fields

    /// <summary>
    /// Item by field name.
    ///</summary>
    public unsafe string ToastXml
    {
      get {
        string ret = Module1.ReadNativeTextString((NativeLayouts.types.NativeTextBuffer*) GetNativeValue());
        GC.KeepAlive(this);
        return ret;
      }
    }
#endregion

[return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals (object obj)
    {
        if (obj == null) return false;
        var thisObj = obj as CustomToast;
        if (thisObj == null) return false;
        bool _result;
        _result = ToastXml == thisObj.ToastXml && ContentId == thisObj.ContentId && Substitutions.SequenceEqual(thisObj.Substitutions) ? true : false;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return _result;
    }
  }// CustomToast
}// NorveVia.Platform.NativeInterop.Eka.Ipm
