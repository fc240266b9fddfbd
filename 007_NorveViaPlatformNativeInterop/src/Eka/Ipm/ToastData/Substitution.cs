using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm.ToastData
{
  /// <summary>
  /// Substitution.
  /// Auto-generated. Do not edit directly.
  /// </summary>
  [NativeStructInfo(Id = 3156036889u)]
  public partial class Substitution : EkaStruct, IUnknownStruct
  {
    /// <summary>
    /// Class constructor.
    ///<param name="holder">Struct holder</param>
    ///</summary>
    internal Substitution (IStructHolder holder) : base(holder, 3156036889u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///</summary>
    internal unsafe Substitution (IStructHolder owner, void* pointer) : base(owner, pointer, 3156036889u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///<param name="id">substitution ID</param>
    ///</summary>
    protected unsafe Substitution (IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

    protected Substitution (IStructHolder holder, uint id) : base(holder, id) {}

    internal unsafe ipm.toast_data.Substitution* GetNativePointer()
    {
      return (ipm.toast_data.Substitution*) GetNativeValue();
    }// GetNativePointer

#region Fields

    /// <summary>
    /// Item by field name.
    ///</summary>
    public unsafe string Name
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
        var thisObj = obj as Substitution;
        if (thisObj == null) return false;
        bool _result;
        _result = Name == thisObj.Name && Type == thisObj.Type && Value == thisObj.Value ? true : false;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return _result;
    }
  }// Substitution
}// NorveVia.Platform.NativeInterop.Eka.Ipm.ToastData
