/*
 * Wraps the native RaVpnConnectionInfo record (struct id 2696649591) and gives it value equality.
 * The comparison covers state, reason, protocol, the was-connected flag, start time, server title
 * and address, and user name.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ztna {
  using eka = product.ztna;

  [NativeStructInfo(Id = 2696649591u)]
  public partial class RaVpnConnectionInfo : EkaStruct, IUnknownStruct {
    internal RaVpnConnectionInfo(IStructHolder holder) : base(holder, 2696649591u) { }
    internal unsafe RaVpnConnectionInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 2696649591u) { }
    protected unsafe RaVpnConnectionInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
    protected RaVpnConnectionInfo(IStructHolder holder, uint id) : base(holder, id) { }

    internal unsafe eka.RaVpnConnectionInfo* RaVpnConnectionPointer() { return (eka.RaVpnConnectionInfo*)GetNativeValue(); }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj) {
      if (obj == null) { return false; }
      var rhs = obj as RaVpnConnectionInfo;
      if (rhs == null) { return false; }
      var t_result = false;
      // The four members below are read into locals on both sides before any comparison, so their
      // native reads happen even when State already differs.
      var lhs_UserName = this.UserName;
      var rhs_UserName = rhs.UserName;
      var lhs_ServerAddress = this.ServerAddress;
      var rhs_ServerAddress = rhs.ServerAddress;
      var lhs_ServerTitle = this.ServerTitle;
      var rhs_ServerTitle = rhs.ServerTitle;
      var lhs_ConnectionStartTime = this.ConnectionStartTime;
      var rhs_ConnectionStartTime = rhs.ConnectionStartTime;
      // State, Reason, VpnProtocol and StateWasConnected come first in the chain, and the start
      // time and the three text fields are then compared with == on the values already read. For
      // example, two records that differ only in ServerTitle still compare unequal.
      if ((this.State == rhs.State) && (this.Reason == rhs.Reason) && (this.VpnProtocol == rhs.VpnProtocol) && (this.StateWasConnected == rhs.StateWasConnected) && (lhs_ConnectionStartTime == rhs_ConnectionStartTime) && (lhs_ServerTitle == rhs_ServerTitle) && (lhs_ServerAddress == rhs_ServerAddress) && (lhs_UserName == rhs_UserName)) { t_result = true; } else { t_result = false; };
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(obj);
      System.GC.KeepAlive(this);
      return t_result;
    }
  }
}
