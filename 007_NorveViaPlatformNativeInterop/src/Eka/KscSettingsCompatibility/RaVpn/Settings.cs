/*
 * Wraps the native RaVpn settings record. Enabled is returned as a PolicyValuea0fc73cf that shares
 * this holder and this native address, so changes made through it reach this record. Equals checks
 * seven members in a fixed order, each through its own Equals, and stops at the first mismatch.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

using ksc_settings_compatibility_RaVpn_Settings=ksc_settings_compatibility.RaVpn.Settings;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RaVpn
{
  [NativeStructInfo(Id = 0x54953E51)]
  public partial class Settings : EkaStruct, IUnknownStruct
  {
    internal Settings(IStructHolder holder)
      :base(holder, 0x54953E51)
    {
    }

        /// <summary>
        /// Binds to an existing settings record at the pointer under this type's id.
        /// </summary>
        internal unsafe Settings(IStructHolder owner, void *pointer)
            :base(owner, pointer, 0x54953E51)
        {
            ;
        }

        protected unsafe Settings(IStructHolder owner, void *pointer, uint id)
            :base(owner, pointer, id)
        {
            ;
        }

        /// <summary>
        /// Lets derived types bind the holder under their own id.
        /// </summary>
        protected Settings(IStructHolder holder, uint id): base(holder, id)
    {
    }


    internal unsafe ksc_settings_compatibility_RaVpn_Settings* ToNativePointer()
    {
      return (ksc_settings_compatibility_RaVpn_Settings*)GetNativeValue();
    }
    /// <summary>
    /// The policy wrapper is built over the record's own address, so the policy cell sits at the
    /// start of the record.
    /// </summary>
    public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Enabled {
      get {
        ksc_settings_compatibility_RaVpn_Settings *nativeStruct_ = (ksc_settings_compatibility_RaVpn_Settings *)GetNativeValue();
        // A new wrapper on every read means two reads are never the same reference.
        var retVal_ = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, nativeStruct_);
        GC.KeepAlive(this);
        return retVal_;
      }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if(obj == null)
      {
        return false;
      }
      var value_ = obj as Settings;
      if(value_ == null)
      {
        return false;
      }
      var __1_val = value_.Enabled;
      // The && chain short-circuits: if Enabled differs, none of the six later members is read.
      var retVal_ = (Enabled.Equals(__1_val) &&
        VpnProtocol.Equals(value_.VpnProtocol) &&
        NgfwNodeAddresses.Equals(value_.NgfwNodeAddresses) &&
        UserNgfwNodeAddresses.Equals(value_.UserNgfwNodeAddresses) &&
        SelectedAddress.Equals(value_.SelectedAddress) &&
        IsAddressesAdditionByUserAllowed.Equals(value_.IsAddressesAdditionByUserAllowed) &&
        Timeout.Equals(value_.Timeout));
      // Keeps both settings wrappers reachable until all seven member reads are finished.
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);
      return retVal_;
    }
    

  }
}
