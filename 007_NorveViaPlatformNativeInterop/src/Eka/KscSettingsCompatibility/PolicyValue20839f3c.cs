/*
 * Wraps a native policy value whose payload is a list of trusted application exclusions, with
 * Mandatory and Locked flags that Equals also compares. Value builds a new
 * TrustedApplicationSettingsList on each read. The list is built over a field reference that pairs
 * the shared holder with this record's native address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;

[NativeStructInfo(Id = 545496892u)]
public partial class PolicyValue20839f3c : EkaStruct, IUnknownStruct
{
    /// <summary>
    /// The internal constructors use the same id as the attribute; the protected constructors let a
    /// derived type supply another.
    /// </summary>
    internal PolicyValue20839f3c(IStructHolder holder)
        : base(holder, 545496892u)
    {
    }

    internal unsafe PolicyValue20839f3c(IStructHolder owner, void* pointer)
        : base(owner, pointer, 545496892u)
    {
    }

    protected unsafe PolicyValue20839f3c(IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
    {
    }

    protected PolicyValue20839f3c(IStructHolder holder, uint id)
        : base(holder, id)
    {
    }

    /// <summary>
    /// The cast to SettingsRecord36 adds no check of its own; it trusts that the address belongs to
    /// a record of that layout.
    /// </summary>
    internal unsafe ksc_settings_compatibility.SettingsRecord36* GetNativePointer()
    {
        return (ksc_settings_compatibility.SettingsRecord36*)GetNativeValue();
    }

    public unsafe IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.TrustedApplicationSettings> Value
    {
        get
        {
            void* nativeValue = GetNativeValue();
            TrustedApplicationSettingsList result = new TrustedApplicationSettingsList(new StructHolderFieldReference(m_holder, nativeValue));
            GC.KeepAlive(this);
            return result;
        }
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object? obj)
    {
        if (obj == null)
        {
            return false;
        }

        PolicyValue20839f3c policyValue20839f;
        bool result;
        if ((policyValue20839f = obj as PolicyValue20839f3c) == null)
        {
            result = false;
        }
        else
        {
            IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.TrustedApplicationSettings> value = policyValue20839f.Value;
            // Order matters: the same applications in a different order compare unequal, while two
            // empty lists compare equal, and the flags are read only after the lists match.
            result = Enumerable.SequenceEqual(Value, value) && Mandatory == policyValue20839f.Mandatory && Locked == policyValue20839f.Locked;
        }

        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}
