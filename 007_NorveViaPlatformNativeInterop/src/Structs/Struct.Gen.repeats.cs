using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Fields start at offset 16 in every record derived directly from PragueStruct. The enabled
    /// flag takes bytes 16 to 19, and path takes bytes 24 to 39, so the record ends exactly at Size
    /// 40.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (uint)0x165E7685, Size = 40)]
    public class FolderRule : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        /// <summary>
        /// Wraps a record that already exists in the holder, so no new native data is created.
        /// </summary>
        internal FolderRule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder)
        {
        }

        /// <summary>
        /// For derived record types: they pass their own Id so that the base creates a record of
        /// the derived layout.
        /// </summary>
        protected FolderRule(uint id) : base(id)
        {
        }

        /// <summary>
        /// Creates a new record of this type. The Id passed here must stay equal to the Id in
        /// NativeStructInfo.
        /// </summary>
        public FolderRule() : base((uint)0x165E7685)
        {
        }

        public virtual bool enabled
        {
            // The bool crosses as one byte, while the field it reads occupies 4 bytes of the
            // record.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The arguments are byte offset 16 and width 4, then the field's index within this
                // type. Setters take no index.
                bool _ret_ = Module1.vmq(Holder, 16, 4, 0);
                // Keeps this wrapper reachable until the native call has returned, so it cannot be
                // collected while Holder's memory is still being read.
                GC.KeepAlive(this);
                return _ret_;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Writes at the same offset and width as the getter. Both must change together if
                // the layout moves.
                Module1.vmp(value, Holder, 16, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual string path
        {
            get
            {
                // A string field takes 16 bytes, starting at offset 24 so that it is 8-byte
                // aligned after the 4-byte flag at 16.
                string _ret_ = Module1.vmo(Holder, 24, 16, 1);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmn(value, Holder, 24, 16);
                GC.KeepAlive(this);
            }
        }
    }
}
