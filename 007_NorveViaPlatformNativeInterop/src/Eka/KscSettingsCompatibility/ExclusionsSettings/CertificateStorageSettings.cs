/*
 * Wraps a native certificate-storage exclusion record and exposes its Use policy value as a
 * PolicyValuea0fc73cf built over the same holder and address. Equals compares Use first and reads
 * Name only when Use matches. Each native access is followed by GC.KeepAlive so the wrapper is not
 * collected while its pointer is in use.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;

[NativeStructInfo(Id = 3059506721u)]
public partial class CertificateStorageSettings : EkaStruct, IUnknownStruct
{
    /// <summary>
    /// Both internal constructors pass the id from the NativeStructInfo attribute; the protected
    /// ones let a derived wrapper pass a different id.
    /// </summary>
    internal CertificateStorageSettings(IStructHolder holder)
        : base(holder, 3059506721u)
    {
    }

    internal unsafe CertificateStorageSettings(IStructHolder owner, void* pointer)
        : base(owner, pointer, 3059506721u)
    {
    }

    protected unsafe CertificateStorageSettings(IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
    {
    }

    protected CertificateStorageSettings(IStructHolder holder, uint id)
        : base(holder, id)
    {
    }

    internal unsafe ksc_settings_compatibility.ExclusionsSettings.CertificateStorageSettings* GetNativePointer()
    {
        return (ksc_settings_compatibility.ExclusionsSettings.CertificateStorageSettings*)GetNativeValue();
    }

    /// <summary>
    /// Use passes this record's own address with no offset added, and each read returns a new
    /// wrapper sharing this wrapper's holder.
    /// </summary>
    public unsafe PolicyValuea0fc73cf Use
    {
        get
        {
            ksc_settings_compatibility.ExclusionsSettings.CertificateStorageSettings* value = (ksc_settings_compatibility.ExclusionsSettings.CertificateStorageSettings*)GetNativeValue();
            PolicyValuea0fc73cf result = new PolicyValuea0fc73cf(m_holder, value);
            GC.KeepAlive(this);
            return result;
        }
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object? obj)
    {
        // A null argument returns before any native read; an object that is neither this type nor
        // derived from it gets false from the as-cast below.
        if (obj == null)
        {
            return false;
        }

        CertificateStorageSettings certificateStorageSettings;
        bool result;
        if ((certificateStorageSettings = obj as CertificateStorageSettings) == null)
        {
            result = false;
        }
        else
        {
            // result is preset to false and becomes true only when both Use and Name match; if Use
            // differs, Name is never read.
            result = false;
            PolicyValuea0fc73cf use = Use;
            PolicyValuea0fc73cf use2 = certificateStorageSettings.Use;
            if (use.Equals(use2))
            {
                PolicyValuebc6f0338 name = Name;
                PolicyValuebc6f0338 name2 = certificateStorageSettings.Name;
                result = name.Equals(name2);
            }
        }

        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}
