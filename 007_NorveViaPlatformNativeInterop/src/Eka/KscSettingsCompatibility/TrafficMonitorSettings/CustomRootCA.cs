/*
 * Wraps one native custom root certificate entry. Its Name is text read from a native char buffer
 * at the record's start and written back through the holder. Equals compares Name first and
 * compares Certificate element by element only when the names match.
 */
using System;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings;

[NativeStructInfo(Id = 3924994540u)]
public partial class CustomRootCA : EkaStruct, IUnknownStruct
{
    /// <summary>
    /// The internal constructors pass the attribute's id; the protected constructors let derived
    /// wrappers pass a different one.
    /// </summary>
    internal CustomRootCA(IStructHolder holder)
        : base(holder, 3924994540u)
    {
    }

    internal unsafe CustomRootCA(IStructHolder owner, void* pointer)
        : base(owner, pointer, 3924994540u)
    {
    }

    protected unsafe CustomRootCA(IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
    {
    }

    protected CustomRootCA(IStructHolder holder, uint id)
        : base(holder, id)
    {
    }

    internal unsafe ksc_settings_compatibility.TrafficMonitorSettings.CustomRootCA* GetNativePointer()
    {
        return (ksc_settings_compatibility.TrafficMonitorSettings.CustomRootCA*)GetNativeValue();
    }

    public unsafe string Name
    {
        get
        {
            // new string copies the chars returned by Module1.ReadNativeChars, so a later write to
            // native memory does not alter a string already returned.
            string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
            GC.KeepAlive(this);
            return result;
        }
        // The name is the 32-byte native text at the start of the record (the certificate bytes follow at 32).
        set { m_holder.SetString(value, 0, 32); GC.KeepAlive(this); }
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object? obj)
    {
        if (obj == null)
        {
            return false;
        }

        CustomRootCA customRootCA;
        bool result;
        if ((customRootCA = obj as CustomRootCA) == null)
        {
            result = false;
        }
        else
        {
            string name = Name;
            string name2 = customRootCA.Name;
            // String == compares ordinal content, so names differing only in case are unequal;
            // Certificate is compared in order and is skipped when the names differ.
            result = name == name2 && Enumerable.SequenceEqual(Certificate, customRootCA.Certificate);
        }

        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}
