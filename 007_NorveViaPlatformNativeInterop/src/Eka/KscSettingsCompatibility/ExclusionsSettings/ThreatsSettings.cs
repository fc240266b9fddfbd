/*
 * Wraps a native threat-category exclusion record and exposes each category as a
 * PolicyValuea0fc73cf. Equals walks nine categories in a fixed order, nesting each comparison
 * inside the previous one: VirusesAndWorms, Trojans, MaliciousTools, Adware, AutoDialers, Other,
 * PackedFiles, MultiPackedFiles and Stalkerware. Native accesses end with GC.KeepAlive, so the
 * wrapper stays reachable while its pointer is used.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;

[NativeStructInfo(Id = 1171090986u)]
public partial class ThreatsSettings : EkaStruct, IUnknownStruct
{
    /// <summary>
    /// The internal constructors pass the id from the NativeStructInfo attribute; the protected
    /// ones let a derived wrapper pass its own.
    /// </summary>
    internal ThreatsSettings(IStructHolder holder)
        : base(holder, 1171090986u)
    {
    }

    internal unsafe ThreatsSettings(IStructHolder owner, void* pointer)
        : base(owner, pointer, 1171090986u)
    {
    }

    protected unsafe ThreatsSettings(IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
    {
    }

    protected ThreatsSettings(IStructHolder holder, uint id)
        : base(holder, id)
    {
    }

    internal unsafe ksc_settings_compatibility.ExclusionsSettings.ThreatsSettings* GetNativePointer()
    {
        return (ksc_settings_compatibility.ExclusionsSettings.ThreatsSettings*)GetNativeValue();
    }

    /// <summary>
    /// VirusesAndWorms wraps this record's own address with no offset, giving a new
    /// PolicyValuea0fc73cf on every read that shares this wrapper's holder.
    /// </summary>
    public unsafe PolicyValuea0fc73cf VirusesAndWorms
    {
        get
        {
            ksc_settings_compatibility.ExclusionsSettings.ThreatsSettings* value = (ksc_settings_compatibility.ExclusionsSettings.ThreatsSettings*)GetNativeValue();
            PolicyValuea0fc73cf result = new PolicyValuea0fc73cf(m_holder, value);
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

        ThreatsSettings threatsSettings;
        bool result;
        if ((threatsSettings = obj as ThreatsSettings) == null)
        {
            result = false;
        }
        else
        {
            // result is preset to false and is overwritten only at the innermost level, so any
            // mismatch leaves it false; if Trojans differ, MaliciousTools through Stalkerware are
            // never read.
            result = false;
            PolicyValuea0fc73cf virusesAndWorms = VirusesAndWorms;
            PolicyValuea0fc73cf virusesAndWorms2 = threatsSettings.VirusesAndWorms;
            // Each step reads both sides afresh from native memory and lets this side's value
            // decide equality through its own Equals.
            if (virusesAndWorms.Equals(virusesAndWorms2))
            {
                PolicyValuea0fc73cf trojans = Trojans;
                PolicyValuea0fc73cf trojans2 = threatsSettings.Trojans;
                if (trojans.Equals(trojans2))
                {
                    PolicyValuea0fc73cf maliciousTools = MaliciousTools;
                    PolicyValuea0fc73cf maliciousTools2 = threatsSettings.MaliciousTools;
                    if (maliciousTools.Equals(maliciousTools2))
                    {
                        PolicyValuea0fc73cf adware = Adware;
                        PolicyValuea0fc73cf adware2 = threatsSettings.Adware;
                        if (adware.Equals(adware2))
                        {
                            PolicyValuea0fc73cf autoDialers = AutoDialers;
                            PolicyValuea0fc73cf autoDialers2 = threatsSettings.AutoDialers;
                            if (autoDialers.Equals(autoDialers2))
                            {
                                PolicyValuea0fc73cf other = Other;
                                PolicyValuea0fc73cf other2 = threatsSettings.Other;
                                if (other.Equals(other2))
                                {
                                    PolicyValuea0fc73cf packedFiles = PackedFiles;
                                    PolicyValuea0fc73cf packedFiles2 = threatsSettings.PackedFiles;
                                    if (packedFiles.Equals(packedFiles2))
                                    {
                                        PolicyValuea0fc73cf multiPackedFiles = MultiPackedFiles;
                                        PolicyValuea0fc73cf multiPackedFiles2 = threatsSettings.MultiPackedFiles;
                                        if (multiPackedFiles.Equals(multiPackedFiles2))
                                        {
                                            PolicyValuea0fc73cf stalkerware = Stalkerware;
                                            PolicyValuea0fc73cf stalkerware2 = threatsSettings.Stalkerware;
                                            // Only reaching this line, after the eight earlier
                                            // categories matched, can make result true.
                                            result = stalkerware.Equals(stalkerware2);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // KeepAlive on this and obj keeps both wrappers reachable until every native read above
        // has finished.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return result;
    }
}
