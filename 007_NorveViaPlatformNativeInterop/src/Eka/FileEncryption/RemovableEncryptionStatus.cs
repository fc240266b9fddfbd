/*
 * Wraps a native RemovableEncryptionStatus record whose DeviceInstanceId is decoded from native
 * memory on every read. The constructors attach the wrapper to a struct holder under the
 * attribute's id, and ToNativePointer gives native code the same address. Equals compares device
 * id, Status, Mode and Timestamp.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.FileEncryption
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3992033825)]
    public partial class RemovableEncryptionStatus : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal RemovableEncryptionStatus(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 3992033825)
        {
        }

        internal unsafe RemovableEncryptionStatus(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 3992033825)
        {
        }

        protected unsafe RemovableEncryptionStatus(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// This holder-only form is for derived classes: id replaces the fixed one, so a subclass
        /// is registered under its own struct id.
        /// </summary>
        protected RemovableEncryptionStatus(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::file_encryption.RemovableEncryptionStatus* ToNativePointer()
        {
           return  (global::file_encryption.RemovableEncryptionStatus*)GetNativeValue();
           
        }

        /// <summary>
        /// DeviceInstanceId.
        /// </summary>
        public unsafe string DeviceInstanceId
        {
            
            get
            {
                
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
            // Null is never equal, and this check returns before any native memory is read.
            if (obj == null)
            {
                return false;
            }

            var other = obj as RemovableEncryptionStatus;
            if (other == null)
            {
                return false;
            }

            bool equals;
            // All four fields must match. Timestamp is among them, so two reports with the same
            // DeviceInstanceId, Status and Mode but different Timestamp values are unequal.
            if (DeviceInstanceId == other.DeviceInstanceId &&
                Status == other.Status &&
                Mode == other.Mode && 
                Timestamp == other.Timestamp )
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
