/*
 * Wraps a native root-certificate settings record whose single compared part is a CustomRootCAList
 * reached through Certificates. Two settings records are equal exactly when their certificate
 * lists are equal. List equality in turn covers the entries in order and the Mandatory and Locked
 * flags.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings;

[NativeStructInfo(Id = 1742830012u)]
public class CustomRootCASettings : EkaStruct, IUnknownStruct
{
    /// <summary>
    /// The internal constructors pass the attribute's id; the protected ones take an id from a
    /// derived wrapper.
    /// </summary>
    internal CustomRootCASettings(IStructHolder holder)
        : base(holder, 1742830012u)
    {
    }

    internal unsafe CustomRootCASettings(IStructHolder owner, void* pointer)
        : base(owner, pointer, 1742830012u)
    {
    }

    protected unsafe CustomRootCASettings(IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
    {
    }

    protected CustomRootCASettings(IStructHolder holder, uint id)
        : base(holder, id)
    {
    }

    internal unsafe ksc_settings_compatibility.TrafficMonitorSettings.CustomRootCASettings* GetNativePointer()
    {
        return (ksc_settings_compatibility.TrafficMonitorSettings.CustomRootCASettings*)GetNativeValue();
    }

    /// <summary>
    /// Certificates passes this record's own address, without offset, to CustomRootCAList's
    /// owner-and-pointer constructor, so each read gives a new list wrapper sharing this holder.
    /// </summary>
    public unsafe CustomRootCAList Certificates
    {
        get
        {
            ksc_settings_compatibility.TrafficMonitorSettings.CustomRootCASettings* value = (ksc_settings_compatibility.TrafficMonitorSettings.CustomRootCASettings*)GetNativeValue();
            CustomRootCAList result = new CustomRootCAList(m_holder, value);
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

        CustomRootCASettings customRootCASettings;
        bool result;
        if ((customRootCASettings = obj as CustomRootCASettings) == null)
        {
            result = false;
        }
        else
        {
            CustomRootCAList certificates = Certificates;
            CustomRootCAList certificates2 = customRootCASettings.Certificates;
            // Equality is delegated entirely to CustomRootCAList.Equals, so any change to how
            // lists compare changes this result too.
            result = certificates.Equals(certificates2);
        }

        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}
