/*
 * Wraps the native KSVLA settings record. SvmDiscoveryMethod is returned as a PolicyValue58ed8390
 * that shares this holder and this native address. Equals checks twelve members in a fixed order,
 * each through its own Equals, and stops at the first mismatch.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

using ksc_settings_compatibility_KSVLA_Settings=ksc_settings_compatibility.KSVLA.Settings;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA
{
  [NativeStructInfo(Id = 0x6772249F)]
  public partial class Settings : EkaStruct, IUnknownStruct
  {
    internal Settings(IStructHolder holder)
      :base(holder, 0x6772249F)
    {
    }

        /// <summary>
        /// Binds to an existing settings record at the pointer under this type's id.
        /// </summary>
        internal unsafe Settings(IStructHolder owner, void *pointer)
            :base(owner, pointer, 0x6772249F)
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


    internal unsafe ksc_settings_compatibility_KSVLA_Settings* ToNativePointer()
    {
      return (ksc_settings_compatibility_KSVLA_Settings*)GetNativeValue();
    }
    /// <summary>
    /// Writes through the returned wrapper go to this record's own memory, because the wrapper uses
    /// the same address.
    /// </summary>
    public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue58ed8390 SvmDiscoveryMethod {
      get {
        ksc_settings_compatibility_KSVLA_Settings *nativeStruct_ = (ksc_settings_compatibility_KSVLA_Settings *)GetNativeValue();
        // A fresh wrapper is made on each read, so two reads are never the same reference; compare
        // them with Equals.
        var retVal_ = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue58ed8390(m_holder, nativeStruct_);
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
      var __1_val = value_.SvmDiscoveryMethod;
      // The && chain short-circuits: if SvmDiscoveryMethod differs, none of the later eleven
      // members is read.
      var retVal_ = (SvmDiscoveryMethod.Equals(__1_val) &&
        SvmAddresses.Equals(value_.SvmAddresses) &&
        ViisAddress.Equals(value_.ViisAddress) &&
        ViisPort.Equals(value_.ViisPort) &&
        ViisLogin.Equals(value_.ViisLogin) &&
        ViisPassword.Equals(value_.ViisPassword) &&
        CertificateChain.Equals(value_.CertificateChain) &&
        UseTags.Equals(value_.UseTags) &&
        Tag.Equals(value_.Tag) &&
        SvmSelectionMethod.Equals(value_.SvmSelectionMethod) &&
        SvmSelectionPath.Equals(value_.SvmSelectionPath) &&
        EncryptChannel.Equals(value_.EncryptChannel));
      // Keeps both wrappers reachable until every member read above has completed.
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);
      return retVal_;
    }
    

  }
}
