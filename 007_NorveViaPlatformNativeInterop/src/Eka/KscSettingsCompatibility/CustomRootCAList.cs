/*
 * Wraps a native record of custom root certificate entries and exposes it as a list of
 * CustomRootCA wrappers, plus the Mandatory and Locked flags that Equals compares. Value builds a
 * new list object on each read. That object comes from a field reference pairing the shared holder
 * with the record's native address. Every native access ends with GC.KeepAlive, so the wrapper
 * stays reachable until the read returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;

[NativeStructInfo(Id = 1042228044u)]
public partial class CustomRootCAList : EkaStruct, IUnknownStruct
{
    /// <summary>
    /// The internal constructors pass the same id as the NativeStructInfo attribute, so the two
    /// stay in step; the protected pair lets a derived wrapper supply its own id.
    /// </summary>
    internal CustomRootCAList(IStructHolder holder)
        : base(holder, 1042228044u)
    {
    }

    internal unsafe CustomRootCAList(IStructHolder owner, void* pointer)
        : base(owner, pointer, 1042228044u)
    {
    }

    protected unsafe CustomRootCAList(IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
    {
    }

    protected CustomRootCAList(IStructHolder holder, uint id)
        : base(holder, id)
    {
    }

    internal unsafe ksc_settings_compatibility.LargeBlock16* GetNativePointer()
    {
        return (ksc_settings_compatibility.LargeBlock16*)GetNativeValue();
    }

    /// <summary>
    /// The list class is fully qualified because the Details type shares this class's simple name,
    /// which inside this class would resolve to itself.
    /// </summary>
    public unsafe IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings.CustomRootCA> Value
    {
        get
        {
            void* nativeValue = GetNativeValue();
            global::NorveVia.Platform.NativeInterop.Details.CustomRootCAList result = new global::NorveVia.Platform.NativeInterop.Details.CustomRootCAList(new StructHolderFieldReference(m_holder, nativeValue));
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

        CustomRootCAList customRootCAList;
        bool result;
        if ((customRootCAList = obj as CustomRootCAList) == null)
        {
            result = false;
        }
        else
        {
            IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings.CustomRootCA> value = customRootCAList.Value;
            // SequenceEqual compares in order, so lists [A, B] and [B, A] differ while two empty
            // lists match; Mandatory and Locked are read only when the lists match.
            result = Enumerable.SequenceEqual(Value, value) && Mandatory == customRootCAList.Mandatory && Locked == customRootCAList.Locked;
        }

        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}
