/*
 * Wraps a native exclusion-rule record of boolean flags. ApplyToKATA reads and writes the record's
 * first byte directly. Equals compares ApplyToKATA, ApplyToKICS and ApplyToSIEM in that order and
 * stops at the first mismatch.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;

[NativeStructInfo(Id = 2476245781u)]
public partial class RuleSettings : EkaStruct, IUnknownStruct
{
    /// <summary>
    /// Both internal constructors use the attribute's id, keeping the two in step; the protected
    /// constructors take the id from a derived wrapper.
    /// </summary>
    internal RuleSettings(IStructHolder holder)
        : base(holder, 2476245781u)
    {
    }

    internal unsafe RuleSettings(IStructHolder owner, void* pointer)
        : base(owner, pointer, 2476245781u)
    {
    }

    protected unsafe RuleSettings(IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
    {
    }

    protected RuleSettings(IStructHolder holder, uint id)
        : base(holder, id)
    {
    }

    internal unsafe ksc_settings_compatibility.ExclusionsSettings.RuleSettings* GetNativePointer()
    {
        return (ksc_settings_compatibility.ExclusionsSettings.RuleSettings*)GetNativeValue();
    }

    public unsafe bool ApplyToKATA
    {
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        get
        {
            // Any non-zero byte reads as true, so a stored 2 gives true, and only 0 gives false.
            byte value = *(byte*)GetNativeValue();
            GC.KeepAlive(this);
            return value != 0;
        }
        // Writing true stores exactly 1 and false stores 0, so a later read returns the value
        // written.
        [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        set
        {
            *(byte*)GetNativeValue() = (byte)(value ? 1 : 0);
            GC.KeepAlive(this);
        }
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object? obj)
    {
        if (obj == null)
        {
            return false;
        }

        RuleSettings ruleSettings;
        bool result;
        if ((ruleSettings = obj as RuleSettings) == null)
        {
            result = false;
        }
        else
        {
            // && stops at the first differing flag, so ApplyToKICS and ApplyToSIEM are read only
            // when the earlier flags match.
            result = ApplyToKATA == ruleSettings.ApplyToKATA && ApplyToKICS == ruleSettings.ApplyToKICS && ApplyToSIEM == ruleSettings.ApplyToSIEM;
        }

        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}
