using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using global::NativeLayouts;
using global::product;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Certificates
{
    /// <summary>
    /// C# proxy for eka::product::certificates::SystemStoreTraits structure
    /// </summary>
    [NativeStructInfo(Id = 0x5B0978C7u)]
    public partial class SystemStoreTraits : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The id passed to the base identifies this native struct type and matches the
        /// NativeStructInfo attribute; the two must stay in step.
        /// </summary>
        internal SystemStoreTraits(IStructHolder holder) : base(holder, 0x5B0978C7u) {}
        internal unsafe SystemStoreTraits(IStructHolder owner, void* pointer) : base(owner, pointer, 0x5B0978C7u) {}
        
        /// <summary>
        /// Derived proxies pass their own id so the base sees the most derived native type.
        /// </summary>
        protected unsafe SystemStoreTraits(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected SystemStoreTraits(IStructHolder holder, uint id) : base(holder, id) {}

        internal unsafe global::product.certificates.SystemStoreTraits* NativePointer()
        { return ((global::product.certificates.SystemStoreTraits*) GetNativeValue()); }

        /// <summary>
        /// Proxy for "raw_name" refer to native developer documentation
        /// </summary>
        public unsafe string Rawname
        {
            // Each read builds a new managed string from native memory, so repeated reads allocate
            // and reflect the current native contents.
            get
            {
                string text = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                // Keeps this proxy, and through it the native holder, alive until the characters
                // have been copied out.
                System.GC.KeepAlive(this);
                return text;
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        /// True if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            bool result;
            if (obj == null)
            {
                return false;
            }

            global::NorveVia.Platform.NativeInterop.Eka.Product.Certificates.SystemStoreTraits other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Certificates.SystemStoreTraits;
            if (other == null)
            {
                return false;
            }

            // Equality is by field values, not by native address, so two proxies over different
            // memory compare equal when both fields match.
            if (Rawname == other.Rawname && Name == other.Name)
            {
                     result = true;
            }
            else
            {
                     result = false;
            }

            // Both operands stay reachable until the comparison has finished reading their native
            // fields.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;

        }
    }
}
