/*
 * Wraps the native emergency-access rule (struct id 7641738) and gives internal code a typed
 * pointer. Its value equality covers the device identity fields, the principal list and the access
 * duration.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl {
  using eka = product.facade.device_control;

  [NativeStructInfo(Id = 7641738u)]
  public partial class DeviceEmergencyAccessRule : EkaStruct, IUnknownStruct {
    internal DeviceEmergencyAccessRule(IStructHolder holder) : base(holder, 7641738u) { }
    internal unsafe DeviceEmergencyAccessRule(IStructHolder owner, void* pointer) : base(owner, pointer, 7641738u) { }
    protected unsafe DeviceEmergencyAccessRule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
    protected DeviceEmergencyAccessRule(IStructHolder holder, uint id) : base(holder, id) { }

    internal unsafe eka.DeviceEmergencyAccessRule* EmergencyRulePointer() { return (eka.DeviceEmergencyAccessRule*)GetNativeValue(); }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj) {
      if (obj == null) { return false; }
      var rhs = obj as DeviceEmergencyAccessRule;
      if (rhs == null) { return false; }
      var t_result = false;
      // All seven members below are read into locals before any comparison. Every one of those
      // getters therefore runs on both sides even when DeviceType already differs, and only the
      // comparisons themselves short-circuit.
      var lhs_Description = this.Description;
      var rhs_Description = rhs.Description;
      var lhs_SerialNumber = this.SerialNumber;
      var rhs_SerialNumber = rhs.SerialNumber;
      var lhs_FriendlyName = this.FriendlyName;
      var rhs_FriendlyName = rhs.FriendlyName;
      var lhs_ParentHardwareId = this.ParentHardwareId;
      var rhs_ParentHardwareId = rhs.ParentHardwareId;
      var lhs_VidPid = this.VidPid;
      var rhs_VidPid = rhs.VidPid;
      var lhs_HardwareId = this.HardwareId;
      var rhs_HardwareId = rhs.HardwareId;
      var lhs_Principals = this.Principals;
      var rhs_Principals = rhs.Principals;
      // The identity fields are compared with ==, so their own type's operator decides the match.
      // Principals must match element by element in the same order, and AccessDurationInHours is
      // checked last.
      if ((this.DeviceType == rhs.DeviceType) && (lhs_HardwareId == rhs_HardwareId) && (lhs_VidPid == rhs_VidPid) && (lhs_ParentHardwareId == rhs_ParentHardwareId) && (lhs_FriendlyName == rhs_FriendlyName) && (lhs_SerialNumber == rhs_SerialNumber) && (lhs_Description == rhs_Description) && (System.Linq.Enumerable.SequenceEqual(lhs_Principals, rhs_Principals)) && (this.AccessDurationInHours == rhs.AccessDurationInHours)) { t_result = true; } else { t_result = false; };
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(obj);
      System.GC.KeepAlive(this);
      return t_result;
    }
  }
}
