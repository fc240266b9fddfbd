/*
 * Wraps the native device-information record (struct id 3616180321). Its value equality covers the
 * device type, HardwareId, ParentHardwareId, VidPid, friendly name, serial number, description and
 * connection state.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl {
  using eka = product.facade.device_control;

  [NativeStructInfo(Id = 3616180321u)]
  public partial class DeviceInfo : EkaStruct, IUnknownStruct {
    internal DeviceInfo(IStructHolder holder) : base(holder, 3616180321u) { }
    internal unsafe DeviceInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 3616180321u) { }
    protected unsafe DeviceInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
    protected DeviceInfo(IStructHolder holder, uint id) : base(holder, id) { }

    /// <summary>
    /// Gives internal code a typed view of the record by casting the base's native value, which
    /// makes no copy.
    /// </summary>
    internal unsafe eka.DeviceInfo* DeviceInfoPointer() { return (eka.DeviceInfo*)GetNativeValue(); }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj) {
      if (obj == null) { return false; }
      var rhs = obj as DeviceInfo;
      if (rhs == null) { return false; }
      var t_result = false;
      // Six members are read on both sides up front, so all of those native reads happen before
      // the && chain can stop at a differing DeviceType.
      var lhs_Description = this.Description;
      var rhs_Description = rhs.Description;
      var lhs_SerialNumber = this.SerialNumber;
      var rhs_SerialNumber = rhs.SerialNumber;
      var lhs_ParentHardwareId = this.ParentHardwareId;
      var rhs_ParentHardwareId = rhs.ParentHardwareId;
      var lhs_VidPid = this.VidPid;
      var rhs_VidPid = rhs.VidPid;
      var lhs_FriendlyName = this.FriendlyName;
      var rhs_FriendlyName = rhs.FriendlyName;
      var lhs_HardwareId = this.HardwareId;
      var rhs_HardwareId = rhs.HardwareId;
      // Unlike the emergency-access rule, this record has no principal list or duration.
      // IsConnected is part of equality, so the same device seen first connected and then
      // disconnected compares unequal.
      if ((this.DeviceType == rhs.DeviceType) && (lhs_HardwareId == rhs_HardwareId) && (lhs_FriendlyName == rhs_FriendlyName) && (lhs_VidPid == rhs_VidPid) && (lhs_ParentHardwareId == rhs_ParentHardwareId) && (lhs_SerialNumber == rhs_SerialNumber) && (lhs_Description == rhs_Description) && (this.IsConnected == rhs.IsConnected)) { t_result = true; } else { t_result = false; };
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(obj);
      System.GC.KeepAlive(this);
      return t_result;
    }
  }
}
