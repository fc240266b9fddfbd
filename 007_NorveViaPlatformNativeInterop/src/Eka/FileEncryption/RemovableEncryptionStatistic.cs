/*
 * Turns a native RemovableEncryptionStatistic record into a managed object. The constructors bind
 * it to a struct holder under the attribute's id, and DeviceInstanceId is decoded from the native
 * memory on each read. ToNativePointer returns that memory typed as the native struct. Equals
 * decides equality from eight fields, DeviceInstanceId through NumFilesToProcess.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.FileEncryption
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 297144113)]
    public partial class RemovableEncryptionStatistic : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal RemovableEncryptionStatistic(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 297144113)
        {
        }

        /// <summary>
        /// Takes owner and an existing pointer, so the wrapper views that memory instead of being
        /// set up from the holder alone.
        /// </summary>
        internal unsafe RemovableEncryptionStatistic(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 297144113)
        {
        }

        protected unsafe RemovableEncryptionStatistic(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected RemovableEncryptionStatistic(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::file_encryption.RemovableEncryptionStatistic* ToNativePointer()
        {
           return  (global::file_encryption.RemovableEncryptionStatistic*)GetNativeValue();
           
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
            if (obj == null)
            {
                return false;
            }

            var other = obj as RemovableEncryptionStatistic;
            if (other == null)
            {
                return false;
            }

            bool equals;
            // The records are equal only if all eight fields match. For example, with the same
            // device and file but a different CompletionPersent the result is false, and because
            // && stops there, NumFilesToProcess is never read.
            if (DeviceInstanceId == other.DeviceInstanceId &&
                CurrentFile == other.CurrentFile &&
                RemovableStatus == other.RemovableStatus &&
                RemovableFailureReason == other.RemovableFailureReason &&
                EstimatedTime == other.EstimatedTime &&
                Duration == other.Duration &&
                CompletionPersent == other.CompletionPersent && 
                NumFilesToProcess == other.NumFilesToProcess )
            {
                equals = true;
            }
            else
            {
                equals = false;
            }
            // obj is kept alive as well as this, because other's properties were read through its
            // native pointer and it must not be collected before those reads end.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return equals;
        }

    }

}
