/*
 * Wraps a native CryptoArchiveInfo record as a managed object. The constructors attach it to a
 * struct holder under the attribute's id, and Username decodes text straight from the native
 * memory. ToNativePointer returns the same address typed for native calls, and Equals compares
 * Username and the Contents sequence.
 */
using System;
using System.Linq;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.FileEncryption
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1753687377)]
    public partial class CryptoArchiveInfo : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal CryptoArchiveInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 1753687377)
        {
        }

        internal unsafe CryptoArchiveInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 1753687377)
        {
        }

        protected unsafe CryptoArchiveInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected CryptoArchiveInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// This is only a typed cast of the GetNativeValue address. No data is copied, so the
        /// caller works on the same memory this wrapper reads.
        /// </summary>
        internal unsafe global::file_encryption.CryptoArchiveInfo* ToNativePointer()
        {
           return  (global::file_encryption.CryptoArchiveInfo*)GetNativeValue();
           
        }

        /// <summary>
        /// Username.
        /// </summary>
        public unsafe string Username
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

            // as yields null for an object of any other type, and that case returns false. An
            // instance of a class derived from CryptoArchiveInfo passes and is compared field by
            // field.
            var other = obj as CryptoArchiveInfo;
            if (other == null)
            {
                return false;
            }

            bool equals;
            // Username is tested first and && short-circuits, so Contents is read only when the
            // names match. SequenceEqual compares element by element in order, so the same items
            // in a different order make the records unequal.
            if (Username == other.Username &&
                Contents.SequenceEqual(other.Contents) )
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
