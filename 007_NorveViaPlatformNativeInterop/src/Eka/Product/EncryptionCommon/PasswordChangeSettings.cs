/*
 * Exposes a native PasswordChangeSettings record and presents its PasswordComplexity part as a
 * second wrapper over the same memory. The constructors bind the outer object to a struct holder
 * under the attribute's id. PasswordComplexity builds a PasswordComplexitySettings on the
 * GetNativeValue address with the same holder. Equals compares that nested object through its own
 * Equals, then compares AllowPreviousPassword.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3011256477)]
    public partial class PasswordChangeSettings : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal PasswordChangeSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 3011256477)
        {
        }

        internal unsafe PasswordChangeSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 3011256477)
        {
        }

        protected unsafe PasswordChangeSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PasswordChangeSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::product.encryption_common.PasswordChangeSettings* ToNativePointer()
        {
           return  (global::product.encryption_common.PasswordChangeSettings*)GetNativeValue();
           
        }

        /// <summary>
        /// PasswordComplexity.
        /// </summary>
        public unsafe PasswordComplexitySettings PasswordComplexity
        {
            
            get
            {
                // The child is built on this record's own address and holder m_holder, so it reads
                // and writes the parent's native memory. For example, setting MinimalLength on the
                // returned object changes this record, not a copy.
                var pointer = (global::product.encryption_common.PasswordChangeSettings*)GetNativeValue();

                // A new wrapper is made on every get, so the result is never null and two gets
                // return different objects over the same memory.
                var ret = new PasswordComplexitySettings(m_holder,  pointer );
                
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

            var other = obj as PasswordChangeSettings;
            if (other == null)
            {
                return false;
            }

            bool equals;
            // Uses Equals so the nested settings are compared field by field, since each get of
            // PasswordComplexity returns a separate object.
            if (PasswordComplexity.Equals( other.PasswordComplexity ) && 
                AllowPreviousPassword == other.AllowPreviousPassword )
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
