/*
 * Wraps a native backup storage struct so managed code can reach its store-period limit and
 * compare two instances by value. The accessor gets the native address through GetNativeValue,
 * builds a child wrapper that shares this object's holder, and keeps this object alive until the
 * read finishes. Equals is built from the accessors.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{

    [Details.NativeStructInfo(Id = 0x00000000E52FBA0Eu)]
    public partial class BackupStorage : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The internal constructors pass the id from the NativeStructInfo attribute, while the
        /// protected ones let a derived type supply its own id.
        /// </summary>
        internal BackupStorage(Details.IStructHolder holder) : base(holder, 0x00000000E52FBA0Eu) { }
        internal unsafe BackupStorage(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 0x00000000E52FBA0Eu) { }
        protected unsafe BackupStorage(Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected BackupStorage(Details.IStructHolder holder, uint id) : base(holder, id) { }
        internal unsafe ksc_settings_compatibility.ApplicationSettings.BackupStorage* GetNativePointer() { return (ksc_settings_compatibility.ApplicationSettings.BackupStorage*)GetNativeValue(); }

        /// <summary>
        /// The period wrapper receives the struct address with no offset and shares m_holder, so it
        /// reads the same native memory this object points at.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.BackupStoragePeriodLimit LimitMaxStorePeriod { get { var p_v = (ksc_settings_compatibility.ApplicationSettings.BackupStorage*)GetNativeValue(); var res = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.BackupStoragePeriodLimit(m_holder, (void*)p_v); GC.KeepAlive(this); return res; } }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var iunknown = obj as BackupStorage;
            if (iunknown == null)
            {
                return false;
            }
            // Both limits are compared through their own Equals, and && stops at the first
            // mismatch without reading the second limit.
            var result =     LimitMaxStorePeriod.Equals(iunknown.LimitMaxStorePeriod)
                  &&     LimitMaxStorageSize.Equals(iunknown.LimitMaxStorageSize);
            GC.KeepAlive(this);
            // Keeping obj alive as well ensures the other wrapper stays reachable while its
            // members are read.
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
