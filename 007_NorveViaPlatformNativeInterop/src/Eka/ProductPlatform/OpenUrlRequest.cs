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
    [NativeStructInfo(Id = 2500378861u)]
    public class OpenUrlRequest : EkaStruct, IUnknownStruct
    {
        /// <summary> Initializes a new instance of the <see cref="OpenUrlRequest" /> struct using a managed struct holder. </summary>
        /// <param name="holder"> The struct holder to use for the backing memory of the struct. </param>
        internal OpenUrlRequest(IStructHolder holder)
            : base(holder, 2500378861u)
        {
        }

        /// <summary> Initializes a new instance of the <see cref="OpenUrlRequest" /> struct using a native pointer. </summary>
        /// <param name="owner"> The owner of the memory pointed to by <paramref name="pointer"/>. </param>
        /// <param name="pointer"> The native pointer to the memory to be used as the backing memory of the struct. </param>
        internal unsafe OpenUrlRequest(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2500378861u)
        {
        }

        /// <summary>
        /// Initializes a new instance lf the struct
        /// </summary>
        /// <param name="owner">The struct owner</param>
        /// <param name="pointer">Native pointer</param>
        /// <param name="id">The struct native identifier</param>
        protected unsafe OpenUrlRequest(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// Initializes the struct
        /// </summary>
        /// <param name="holder">The struct holder</param>
        /// <param name="id">The struct native identifier</param>
        protected OpenUrlRequest(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Reinterprets the backing memory as the native record. The pointer is only valid while
        /// this wrapper stays alive.
        /// </summary>
        internal unsafe global::product_platform.OpenUrlRequest* AsNativePointer()
        {
            return (global::product_platform.OpenUrlRequest*)this.GetNativeValue();
        }

        /// <summary> URL agent is asked to open. </summary>
        public unsafe string Url
        {
            get
            {
                // Unlike the other text fields, the URL is read through the char-buffer layout
                // with ReadNativeChars. That cast must match how the native record stores the
                // field.
                var s = global::Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)this.GetNativeValue());
                string r = new string(s);
                // Keeps the native memory alive until the copy into a managed string has
                // completed.
                global::System.GC.KeepAlive(this);
                return r;
            }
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

            // Only another OpenUrlRequest, or a derived instance, can compare equal.
            OpenUrlRequest other = obj as OpenUrlRequest;
            if (other == null)
            {
                return false;
            }

            // Begin generated block for member comparison
            var cr = (this.Url == other.Url);

            // Keeps both wrappers reachable until both URLs have been read.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return (bool)cr;
        }
    }
}
