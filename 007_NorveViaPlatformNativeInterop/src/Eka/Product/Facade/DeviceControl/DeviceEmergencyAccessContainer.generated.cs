/*
 * Wraps the native emergency-access container (struct id 3004213768), which exposes an encrypted
 * byte payload as a list. Equality compares that payload byte for byte. Unlike the other wrappers
 * here, this class is not partial and has a public parameterless constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl {
  using eka = product.facade.device_control;

  [NativeStructInfo(Id = 3004213768u)]
  public class DeviceEmergencyAccessContainer : EkaStruct, IUnknownStruct {
    /// <summary>A new native record (the request-access page fills one to activate).</summary>
    public DeviceEmergencyAccessContainer() { }
    /// <summary>
    /// The internal constructors fix id 3004213768, while the protected ones let a derived type
    /// supply its own id.
    /// </summary>
    internal DeviceEmergencyAccessContainer(IStructHolder holder) : base(holder, 3004213768u) { }
    internal unsafe DeviceEmergencyAccessContainer(IStructHolder owner, void* pointer) : base(owner, pointer, 3004213768u) { }
    protected unsafe DeviceEmergencyAccessContainer(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
    protected DeviceEmergencyAccessContainer(IStructHolder holder, uint id) : base(holder, id) { }

    internal unsafe eka.DeviceEmergencyAccessContainer* EmergencyContainerPointer() { return (eka.DeviceEmergencyAccessContainer*)GetNativeValue(); }
    /// <summary>
    /// Each get returns a new ByteVectorWrapper built over this holder and the record pointer. The
    /// payload comes out as raw bytes, and nothing here decrypts it.
    /// </summary>
    public unsafe IList<byte> EncryptedContent {
      get {
        var r = GetNativeValue();
        var result = new ByteVectorWrapper(new StructHolderFieldReference(this.m_holder, r));
        GC.KeepAlive(this);
        return result;
      }
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj) {
      if (obj == null) { return false; }
      var rhs = obj as DeviceEmergencyAccessContainer;
      if (rhs == null) { return false; }
      var t_result = false;
      var rhs_EncryptedContent = rhs.EncryptedContent;
      // Byte order matters, so payloads holding the same bytes in a different order differ, while
      // two empty payloads are equal.
      if ((System.Linq.Enumerable.SequenceEqual(EncryptedContent, rhs_EncryptedContent))) { t_result = true; } else { t_result = false; };
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(obj);
      System.GC.KeepAlive(this);
      return t_result;
    }
  }
}
