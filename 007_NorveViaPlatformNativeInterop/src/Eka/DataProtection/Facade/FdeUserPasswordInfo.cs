/*
 * Gives managed code a view of one native FdeUserPasswordInfo record that reads its memory in
 * place instead of holding a copy. The constructors bind the object to a struct holder, and
 * optionally to an existing pointer, under the id from the NativeStructInfo attribute. After that,
 * the property, Equals and ToNativePointer all reach the data through GetNativeValue.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.DataProtection.Facade
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 46080385)]
    public partial class FdeUserPasswordInfo : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The internal constructors pass the same fixed id as the attribute. The protected pair
        /// below takes the id as a parameter, so a derived class can register under its own id.
        /// </summary>
        internal FdeUserPasswordInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 46080385)
        {
        }

        internal unsafe FdeUserPasswordInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 46080385)
        {
        }

        protected unsafe FdeUserPasswordInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected FdeUserPasswordInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::data_protection.facade.FdeUserPasswordInfo* ToNativePointer()
        {
           return  (global::data_protection.facade.FdeUserPasswordInfo*)GetNativeValue();
           
        }

        /// <summary>
        /// EncryptedPassword.
        /// </summary>
        public unsafe string EncryptedPassword
        {
            
            get
            {
                
                // new string copies the native characters, so the returned value does not change
                // if the native buffer changes later.
                string ret = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)GetNativeValue()));
                
                // Keeps this wrapper reachable until the read ends, so the garbage collector
                // cannot collect it while the raw pointer from GetNativeValue is still in use.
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

            var other = obj as FdeUserPasswordInfo;
            if (other == null)
            {
                return false;
            }

            bool equals;
            if (EncryptedPassword == other.EncryptedPassword && 
                ProcessId == other.ProcessId )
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
