/*
 * Wraps a native trusted-application settings record. The Enabled flag is read as one byte at the
 * record's start and written back in place. Equals compares twenty values in a fixed order: scalar
 * flags and strings with ==, the nested ExcludeNet through its own Equals, and ImageHash as an
 * ordered sequence. The first mismatch ends the check, so the later values are not read.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    #nullable enable
    ///<inheritdoc cref="ksc_settings_compatibility.ExclusionsSettings.TrustedApplicationSettings"/>
    [NativeStructInfo(Id = 681999093U)]
    public unsafe partial class TrustedApplicationSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors use this type's NativeStructInfo id, and the protected ones
        /// forward an id chosen by a subclass.
        /// </summary>
        unsafe internal TrustedApplicationSettings(IStructHolder holder) : base(holder, 681999093U) { }
        unsafe internal TrustedApplicationSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 681999093U) { }
        protected unsafe TrustedApplicationSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected TrustedApplicationSettings(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// Returns the typed native pointer with no KeepAlive, so the caller must keep this wrapper
        /// alive while using it.
        /// </summary>
        internal unsafe ksc_settings_compatibility.ExclusionsSettings.TrustedApplicationSettings* TrustedApplicationNativePointer() {
            return ((ksc_settings_compatibility.ExclusionsSettings.TrustedApplicationSettings*)this.GetNativeValue());
        }


        /// <summary>
        /// Этот признак указывает, включена ли функция для объекта, которому соответствует данное правило
        /// </summary>
        public unsafe bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]get
            {
                // Any nonzero byte counts as true, so only a zero byte reads as false.
                bool tmp = (*((byte*)this.GetNativeValue()))!=0;
                GC.KeepAlive(this);
                return tmp;
            }
            // The setter writes a one-byte C# bool directly to the field the getter reads.
            [param: MarshalAs(UnmanagedType.U1)]set
            {
                (*((bool*)this.GetNativeValue())) = value;
                GC.KeepAlive(this);
            }
        }
        /// <inheritdoc/>
        [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(object obj)
        {
            // A null argument or an object of another type makes Equals return false.
            if (obj == null)
                return false;
            TrustedApplicationSettings tmp = obj as TrustedApplicationSettings;
            if (tmp == null)
                return false;
            bool result;
            // Any field added to the record must also be added to this chain, or two records that
            // differ only in that field will compare equal. ExcludeNet is compared through its own
            // Equals, and ImageHash needs the same bytes in the same order.
            if (Enabled == tmp.Enabled && 
                AppId == tmp.AppId && 
                FilePath == tmp.FilePath && 
                ExcludeOpenFiles == tmp.ExcludeOpenFiles && 
                ExcludeBehavior == tmp.ExcludeBehavior && 
                ExcludeXDRTelemetry == tmp.ExcludeXDRTelemetry && 
                ExcludeHipsNoInherit == tmp.ExcludeHipsNoInherit && 
                ExcludeChildsBehavior == tmp.ExcludeChildsBehavior && 
                ExcludeChildsBehaviorRecursive == tmp.ExcludeChildsBehaviorRecursive && 
                ExcludeSelfProt == tmp.ExcludeSelfProt && 
                ExcludeAmsiScan == tmp.ExcludeAmsiScan && 
                ExcludeNet.Equals(tmp.ExcludeNet)&& 
                Comment == tmp.Comment && 
                ExcludeConsoleInputMonitoring == tmp.ExcludeConsoleInputMonitoring && 
                ExcludeFileIntegrityMonitoring == tmp.ExcludeFileIntegrityMonitoring && 
                ExcludeRegistryIntegrityMonitoring == tmp.ExcludeRegistryIntegrityMonitoring && 
                UserTag == tmp.UserTag && 
                 ImageHash.SequenceEqual(tmp.ImageHash)&& 
                UseProcessFilePath == tmp.UseProcessFilePath && 
                UseProcessFileHash == tmp.UseProcessFileHash) result = true;
            else result = false;
            // Both wrappers stay reachable until all the field reads above have finished with
            // their native pointers.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
