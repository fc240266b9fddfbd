/*
 * Maps a native UserInfo record to a managed object. The constructors bind it to a struct holder
 * under the attribute's id, and Sid is decoded from native memory as text on each read.
 * ToNativePointer exposes the same address to native code, and Equals treats two users as equal
 * when Sid and Name both match.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2864439695)]
    public partial class UserInfo : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal UserInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 2864439695)
        {
        }

        internal unsafe UserInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 2864439695)
        {
        }

        protected unsafe UserInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected UserInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the address typed as the native UserInfo struct so native calls can take it
        /// directly. No data is copied.
        /// </summary>
        internal unsafe global::product.encryption_common.UserInfo* ToNativePointer()
        {
           return  (global::product.encryption_common.UserInfo*)GetNativeValue();
           
        }

        /// <summary>
        /// Sid.
        /// </summary>
        public unsafe string Sid
        {
            
            get
            {
                
                string ret = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)GetNativeValue()));
                
                // Holds this wrapper until the native characters have been copied into ret.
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

            var other = obj as UserInfo;
            if (other == null)
            {
                return false;
            }

            bool equals;
            // Strings compare by value and with case sensitivity, so Sids that differ only in
            // letter case are unequal. Name is read only if the Sids match.
            if (Sid == other.Sid &&
                Name == other.Name )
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
