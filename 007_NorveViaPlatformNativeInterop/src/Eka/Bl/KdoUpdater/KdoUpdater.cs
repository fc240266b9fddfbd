/*
 * Wraps two native kdo_updater structs whose fields are read and written in native memory through
 * the holder's pointer. KdoFeatureStatus exposes a certainty flag at offset 0x04 and compares
 * State and IsCertain in Equals. UploaderTaskSettings exposes no fields, so its Equals only checks
 * the type.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater
{
    [NativeStructInfo(Id = 0x703D86B5)]
    public partial class KdoFeatureStatus : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Binds the wrapper to native type 0x703D86B5; the pointer overloads wrap a status stored
        /// inside another record's memory.
        /// </summary>
        internal KdoFeatureStatus(IStructHolder holder) : base(holder, 0x703D86B5) { }

        internal unsafe KdoFeatureStatus(IStructHolder owner, void* pointer) : base(owner, pointer, 0x703D86B5) { }

        protected unsafe KdoFeatureStatus(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected KdoFeatureStatus(IStructHolder holder, uint id) : base(holder, id) { }

        internal unsafe bl.kdo_updater.KdoFeatureStatus* v()
        {
            return ((bl.kdo_updater.KdoFeatureStatus*)m_holder.GetValue());
        }

        public unsafe bool IsCertain {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                // The flag sits at byte 0x04; any nonzero byte reads as true, and the setter
                // writes 1 or 0.
                bool r = ((*(byte*)((byte*)m_holder.GetValue() + 0x04)) != 0);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return r;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                *(bool*)((byte*)m_holder.GetValue() + 0x04) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }

        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater.KdoFeatureStatus self = obj as NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater.KdoFeatureStatus;
            if (self == null) {
                return false;
            }
            bool r;
            // && short-circuits, so IsCertain is read only when the states match.
            if (((State == self.State) && (IsCertain == self.IsCertain))) {
                r = true;
            } else {
                r = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return r;
        }
    }

    /// <summary>
    /// Wraps native type 0xF05967C5 with no field accessors.
    /// </summary>
    [NativeStructInfo(Id = 0xF05967C5)]
    public class UploaderTaskSettings : EkaStruct, IUnknownStruct
    {
        internal UploaderTaskSettings(IStructHolder holder) : base(holder, 0xF05967C5) { }

        internal unsafe UploaderTaskSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 0xF05967C5) { }

        protected unsafe UploaderTaskSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected UploaderTaskSettings(IStructHolder holder, uint id) : base(holder, id) { }

        internal unsafe bl.kdo_updater.UploaderTaskSettings* v()
        {
            return ((bl.kdo_updater.UploaderTaskSettings*)m_holder.GetValue());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater.UploaderTaskSettings self = obj as NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater.UploaderTaskSettings;
            if (self == null) {
                return false;
            }
            // No fields are compared, so any two non-null UploaderTaskSettings instances are
            // equal, while null or another type is not.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return true;
        }
    }
}
