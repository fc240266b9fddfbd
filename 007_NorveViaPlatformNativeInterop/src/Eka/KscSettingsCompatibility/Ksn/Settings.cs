/*
 * Gives managed code a typed view of a native settings structure reached through an IStructHolder.
 * Each accessor casts the base class's raw native address and wraps nested fields in further
 * wrappers that share the same holder. Those wrappers read live native memory rather than a
 * snapshot. Equals compares two views field by field, and GC.KeepAlive calls keep the wrapper
 * reachable while raw pointers are in use.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Ksn
{
  [NativeStructInfo(Id = (UInt32)4286207554)]
  public unsafe partial class Settings: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    internal ksc_settings_compatibility.Ksn.Settings* NativePointer() { return (ksc_settings_compatibility.Ksn.Settings*)GetNativeValue(); }

    /// <summary>
    /// Both internal constructors stamp the id from the NativeStructInfo attribute, while the
    /// protected pair lets a derived wrapper supply its own id.
    /// </summary>
    internal Settings(IStructHolder holder)
      : base(holder, (UInt32)4286207554)
    { }

    internal Settings(IStructHolder owner, void* pointer)
      : base(owner, pointer, (UInt32)4286207554)
    { }

    protected Settings(IStructHolder owner, void* pointer, UInt32 id)
      : base(owner, pointer, id)
    { }

    protected Settings(IStructHolder holder, UInt32 id)
      : base(holder, id)
    { }


    public PolicyValuea0fc73cf EnableCloudAVMode
    {
      get
      {
        var value = (ksc_settings_compatibility.Ksn.Settings*)GetNativeValue();
        // The nested value is built on this struct's own address with the same holder, so it reads
        // live native memory rather than a copy.
        var enableCloudAVMode = new PolicyValuea0fc73cf(m_holder, (void*)value);
        GC.KeepAlive(this);
        return enableCloudAVMode;
      }
    }

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      var t = obj as Settings;

      if (t == null)
        return false;

      bool equals;

      // The && chain stops at the first differing field, so once a mismatch is found the later
      // nested wrappers are never built.
      if (EnableCloudAVMode.Equals(t.EnableCloudAVMode) && UseKsnProxy.Equals(t.UseKsnProxy) && UseKlServers.Equals(t.UseKlServers) && KsnInaccessibleSeverity.Equals(t.KsnInaccessibleSeverity) && KsnInaccessibleCloudAvModeSeverity.Equals(t.KsnInaccessibleCloudAvModeSeverity) && AgreedKsnMd5s.Equals(t.AgreedKsnMd5s) && RequestsAgreement.Equals(t.RequestsAgreement) && StatisticsAgreement.Equals(t.StatisticsAgreement) && ShowStatisticsAgreement.Equals(t.ShowStatisticsAgreement) && SettingsRevision.Equals(t.SettingsRevision))
        equals = true;
      else
        equals = false;

      GC.KeepAlive(this);
      GC.KeepAlive(obj);

      GC.KeepAlive(this);
      return equals;
    }
  }
}
