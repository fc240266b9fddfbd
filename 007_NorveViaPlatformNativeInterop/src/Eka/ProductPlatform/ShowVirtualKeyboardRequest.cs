namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using global::NorveVia.Platform.NativeInterop.Details;

    using global::NorveVia.UI.Framework.Eka;
    using global::NorveVia.UI.Framework.Eka.NativeStructs;
    using global::NorveVia.UI.Framework.Eka.Optional;
    using global::NorveVia.UI.Framework.Eka.UnmanagedEntities;


    /// <summary>
    /// This Id must be the same value that every constructor passes to the base class.
    /// </summary>
    [NativeStructInfo(Id = 2775489038u)]
    public class ShowVirtualKeyboardRequest : EkaStruct, IUnknownStruct
    {
        /// <summary> Initializes a new instance of the <see cref="ShowVirtualKeyboardRequest" /> struct using a managed struct holder. </summary>
        /// <param name="holder"> The struct holder to use for the backing memory of the struct. </param>
        internal ShowVirtualKeyboardRequest(IStructHolder holder)
            : base(holder, 2775489038u)
        {
        }

        /// <summary> Initializes a new instance of the <see cref="ShowVirtualKeyboardRequest" /> struct using a native pointer. </summary>
        /// <param name="owner"> The owner of the memory pointed to by <paramref name="pointer"/>. </param>
        /// <param name="pointer"> The native pointer to the memory to be used as the backing memory of the struct. </param>
        internal unsafe ShowVirtualKeyboardRequest(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2775489038u)
        {
        }

        /// <summary>
        /// Initializes a new instance lf the struct
        /// </summary>
        /// <param name="owner">The struct owner</param>
        /// <param name="pointer">Native pointer</param>
        /// <param name="id">The struct native identifier</param>
        protected unsafe ShowVirtualKeyboardRequest(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// Initializes the struct
        /// </summary>
        /// <param name="holder">The struct holder</param>
        /// <param name="id">The struct native identifier</param>
        protected ShowVirtualKeyboardRequest(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Reinterprets the backing memory as the native record. The pointer is only valid while
        /// this wrapper stays alive.
        /// </summary>
        internal unsafe global::product_platform.ShowVirtualKeyboardRequest* AsNativePointer()
        {
            return (global::product_platform.ShowVirtualKeyboardRequest*)this.GetNativeValue();
        }

        /// <inheritdoc/>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Generated code:

            // Check if other isn't of right type
            if (obj == null)
            {
                return false;
            }

            // The type check is the entire comparison. The record exposes no fields here, so any
            // two ShowVirtualKeyboardRequest instances compare equal.
            ShowVirtualKeyboardRequest other = obj as ShowVirtualKeyboardRequest;
            if (other == null)
            {
                return false;
            }

            // Begin generated block for member comparison
            var cr = true;

            // No native memory is read in this method, so these calls have no ordering constraint
            // to protect.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return (bool)cr;
        }
    }
}
