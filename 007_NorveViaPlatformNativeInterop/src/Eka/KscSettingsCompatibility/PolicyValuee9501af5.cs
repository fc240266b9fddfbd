/*
 * Wraps a native policy value holding a list of scan exclusions, with Mandatory and Locked flags
 * that Equals also compares. Value wraps the record's native address and the shared holder in a
 * field reference. From that reference it builds a new ScanExclusionSettingsList on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;

[NativeStructInfo(Id = 3914341109u)]
public partial class PolicyValuee9501af5 : EkaStruct, IUnknownStruct
{
    /// <summary>
    /// Both internal constructors repeat the attribute's id; the protected ones exist so a derived
    /// wrapper can pass its own.
    /// </summary>
    internal PolicyValuee9501af5(IStructHolder holder)
        : base(holder, 3914341109u)
    {
    }

    internal unsafe PolicyValuee9501af5(IStructHolder owner, void* pointer)
        : base(owner, pointer, 3914341109u)
    {
    }

    protected unsafe PolicyValuee9501af5(IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
    {
    }

    protected PolicyValuee9501af5(IStructHolder holder, uint id)
        : base(holder, id)
    {
    }

    /// <summary>
    /// The cast to SettingsRecord35 is unchecked; callers get whatever lies at the wrapped address
    /// viewed with that layout.
    /// </summary>
    internal unsafe ksc_settings_compatibility.SettingsRecord35* GetNativePointer()
    {
        return (ksc_settings_compatibility.SettingsRecord35*)GetNativeValue();
    }

    public unsafe IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ScanExclusionSettings> Value
    {
        get
        {
            void* nativeValue = GetNativeValue();
            ScanExclusionSettingsList result = new ScanExclusionSettingsList(new StructHolderFieldReference(m_holder, nativeValue));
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

        PolicyValuee9501af5 policyValuee9501af;
        bool result;
        if ((policyValuee9501af = obj as PolicyValuee9501af5) == null)
        {
            result = false;
        }
        else
        {
            IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ScanExclusionSettings> value = policyValuee9501af.Value;
            // Lists match only with equal entries in the same order, so reordering exclusions
            // breaks equality; Mandatory and Locked are not read when the lists differ.
            result = Enumerable.SequenceEqual(Value, value) && Mandatory == policyValuee9501af.Mandatory && Locked == policyValuee9501af.Locked;
        }

        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}
