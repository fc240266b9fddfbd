/*
 * Maps a native CryptoArchiveStatistics record to a managed object whose properties read and write
 * its memory directly. The constructors bind it to a struct holder under the attribute's id.
 * NumFilesEncrypted reads and writes a uint at the GetNativeValue address. Equals compares nine
 * fields, NumFilesEncrypted through CompletionPersent.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.FileEncryption
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2584464759)]
    public partial class CryptoArchiveStatistics : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal CryptoArchiveStatistics(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 2584464759)
        {
        }

        internal unsafe CryptoArchiveStatistics(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 2584464759)
        {
        }

        protected unsafe CryptoArchiveStatistics(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected CryptoArchiveStatistics(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::file_encryption.CryptoArchiveStatistics* ToNativePointer()
        {
           return  (global::file_encryption.CryptoArchiveStatistics*)GetNativeValue();
           
        }

        /// <summary>
        /// NumFilesEncrypted.
        /// </summary>
        public unsafe uint NumFilesEncrypted
        {
            
            get
            {
                
               // Reads 4 bytes as an unsigned count straight from native memory. The value is read
               // live on each get and never cached in the wrapper.
               uint ret = *((uint*)GetNativeValue());
                
                GC.KeepAlive(this);
                return ret;
                }
            // Writes straight into native memory with no range check. Any uint, including 0 or
            // uint.MaxValue, is stored as given and is what the getter returns next.
            set
            {
               *((uint*)GetNativeValue()) = value;
                GC.KeepAlive(this);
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

            var other = obj as CryptoArchiveStatistics;
            if (other == null)
            {
                return false;
            }

            bool equals;
            // The fields are tested in this order, and && stops at the first difference. For
            // example, two records with different NumFilesEncrypted never read the remaining eight
            // fields.
            if (NumFilesEncrypted == other.NumFilesEncrypted &&
                WholeNumOfFiles == other.WholeNumOfFiles &&
                Duration == other.Duration &&
                EstimatedTime == other.EstimatedTime &&
                EncryptionStatus == other.EncryptionStatus &&
                CurrentlyEncryptingFileName == other.CurrentlyEncryptingFileName &&
                ContainerPath == other.ContainerPath &&
                LastError == other.LastError && 
                CompletionPersent == other.CompletionPersent )
            {
                equals = true;
            }
            else
            {
                equals = false;
            }
            // Keeps both wrappers alive until every property read above has finished, because each
            // read goes through a raw native pointer.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return equals;
        }

    }

}
