/*
 * Wraps the native settings of the snapshot-creation task. Its only property is a
 * PolicyValue2091efac for SnapshotCreationMode, built on the same holder and pointer as this
 * object, so it reads the mode from the start of this native block. Equality rests entirely on
 * that policy's Equals, which checks the mode, Mandatory and Locked.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    /// <summary>
    /// The attribute id 0x1F85112E is the same value the holder-only constructors pass to the base.
    /// </summary>
    [NativeStructInfo(Id = 0x1F85112E)]
    public class CreateSnapshotTaskSettings : EkaStruct, IUnknownStruct
    {
         internal CreateSnapshotTaskSettings(IStructHolder holder): base(holder, 0x1F85112E)
        {
        }

        internal unsafe CreateSnapshotTaskSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 0x1F85112E)
        {
        }

        protected unsafe CreateSnapshotTaskSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected CreateSnapshotTaskSettings(IStructHolder holder, uint id): base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.SystemIntegrityMonitor.CreateSnapshotTaskSettings* GetNativePointer()
        {
            // This returns the raw block that SnapshotCreationMode also wraps, so writes through
            // either reach the same memory.
            return (ksc_settings_compatibility.SystemIntegrityMonitor.CreateSnapshotTaskSettings*)GetNativeValue();
        }

        public unsafe PolicyValue2091efac SnapshotCreationMode
        {
            get {
                ksc_settings_compatibility.SystemIntegrityMonitor.CreateSnapshotTaskSettings* native = (ksc_settings_compatibility.SystemIntegrityMonitor.CreateSnapshotTaskSettings*)GetNativeValue();
                // The pointer is passed on unchanged, so the policy's Value reads the first four
                // bytes of this settings block.
                PolicyValue2091efac result = new PolicyValue2091efac(m_holder, (void*)native);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            CreateSnapshotTaskSettings other = obj as CreateSnapshotTaskSettings;
            if (other == null)
            {
                return false;
            }
            // The getter always constructs a new wrapper and never returns null, so mode.Equals
            // cannot fail on a null receiver.
            PolicyValue2091efac mode = SnapshotCreationMode;
            bool result;
            PolicyValue2091efac otherMode = other.SnapshotCreationMode;
            result = mode.Equals(otherMode);
            // This keeps both settings wrappers reachable until the policy comparison has finished
            // reading native memory.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
