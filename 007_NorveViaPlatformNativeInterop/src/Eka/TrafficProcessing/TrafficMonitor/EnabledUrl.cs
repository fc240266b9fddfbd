/*
 * Wraps a native URL-entry record as an EkaStruct with struct id 1287001474. Value reads the text
 * through Module1.ReadNativeChars on the record pointer and writes it through
 * StructHolderFields.SetString on the holder, and Equals compares the text and the Enabled member.
 * GC.KeepAlive follows each access.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1287001474u)]
    public partial class EnabledUrl : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix this type's id, and the protected pair lets a subclass
        /// pass its own.
        /// </summary>
        internal EnabledUrl(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 1287001474u)
        {
        }

        internal unsafe EnabledUrl(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 1287001474u)
        {
        }

        protected unsafe EnabledUrl(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected EnabledUrl(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe traffic_processing.traffic_monitor.EnabledUrl* AsNativePointer()
        {
            return (traffic_processing.traffic_monitor.EnabledUrl*)GetNativeValue();
        }

        public unsafe string Value
        {
            get
            {
                // Every get passes the record pointer, typed as NativeCharBuffer, to
                // Module1.ReadNativeChars and builds a new managed string. Editing the returned
                // string never touches native memory.
                string result = new string(Module1.ReadNativeChars(((NativeLayouts.types.NativeCharBuffer*)(GetNativeValue()))));
                GC.KeepAlive(this);
                return result;
            }
            // The url list items fill a new record: written where it is read from (the 48-byte url text).
            set
            {
                // The write goes through m_holder and StructHolderFields.SetString, not through
                // the GetNativeValue pointer that the getter reads.
                global::NorveVia.Platform.NativeInterop.Details.StructHolderFields.SetString(m_holder, value, 0, 48);
                GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.EnabledUrl nativeobj = (obj as global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.EnabledUrl);
            if ((nativeobj == null))
            {
                return false;
            }
            bool result;
            // Value is a string, so == compares the characters ordinally, and null equals only
            // null. Enabled is checked only when the texts match.
            if (((this.Value == nativeobj.Value) 
                        && (this.Enabled == nativeobj.Enabled)))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Both wrappers stay reachable until the reads used in the comparison have returned.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }

    }
}
