/*
 * Exposes a native PortableModeStatus record to managed code. The constructors tie it to a struct
 * holder, and optionally to an existing pointer, under the attribute's id. DeviceInstanceId is
 * read-only text decoded from native memory on each access, and Equals compares DeviceInstanceId
 * and Status.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.FileEncryption
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 917581210)]
    public partial class PortableModeStatus : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal PortableModeStatus(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 917581210)
        {
        }

        /// <summary>
        /// Views memory that already exists at pointer and keeps owner as its holder, rather than
        /// being set up from the holder alone like the constructor above.
        /// </summary>
        internal unsafe PortableModeStatus(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 917581210)
        {
        }

        protected unsafe PortableModeStatus(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PortableModeStatus(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::file_encryption.PortableModeStatus* ToNativePointer()
        {
           return  (global::file_encryption.PortableModeStatus*)GetNativeValue();
           
        }

        /// <summary>
        /// DeviceInstanceId.
        /// </summary>
        public unsafe string DeviceInstanceId
        {
            
            get
            {
                
                // Each access decodes the native buffer again and allocates a new string, so two
                // reads give equal but separate string objects.
                string ret = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)GetNativeValue()));
                
                GC.KeepAlive(this);
                return ret;
                }
        }

        /// <summary>
        /// All compared.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null argument is unequal by rule and touches no native memory. The field reads
            // below run only after obj is confirmed to be a PortableModeStatus.
            if (obj == null)
            {
                return false;
            }

            var other = obj as PortableModeStatus;
            if (other == null)
            {
                return false;
            }

            bool equals;
            if (DeviceInstanceId == other.DeviceInstanceId && 
                Status == other.Status )
            {
                equals = true;
            }
            else
            {
                equals = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return equals;
        }

    }

}
