namespace NorveVia.Platform.NativeInterop.Eka.Bl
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
    [NativeStructInfo(Id = 3639746364u)]
    public class ShowAntibannerBlockUrlDialogRequest : EkaStruct, IUnknownStruct
    {
        /// <summary> Initializes a new instance of the <see cref="ShowAntibannerBlockUrlDialogRequest" /> struct using a managed struct holder. </summary>
        /// <param name="holder"> The struct holder to use for the backing memory of the struct. </param>
        internal ShowAntibannerBlockUrlDialogRequest(IStructHolder holder)
            : base(holder, 3639746364u)
        {
        }

        /// <summary> Initializes a new instance of the <see cref="ShowAntibannerBlockUrlDialogRequest" /> struct using a native pointer. </summary>
        /// <param name="owner"> The owner of the memory pointed to by <paramref name="pointer"/>. </param>
        /// <param name="pointer"> The native pointer to the memory to be used as the backing memory of the struct. </param>
        internal unsafe ShowAntibannerBlockUrlDialogRequest(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3639746364u)
        {
        }

        /// <summary>
        /// Initializes a new instance lf the struct
        /// </summary>
        /// <param name="owner">The struct owner</param>
        /// <param name="pointer">Native pointer</param>
        /// <param name="id">The struct native identifier</param>
        protected unsafe ShowAntibannerBlockUrlDialogRequest(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// Initializes the struct
        /// </summary>
        /// <param name="holder">The struct holder</param>
        /// <param name="id">The struct native identifier</param>
        protected ShowAntibannerBlockUrlDialogRequest(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Reinterprets the backing memory as the native record. The pointer is only valid while
        /// this wrapper stays alive.
        /// </summary>
        internal unsafe global::bl.ShowAntibannerBlockUrlDialogRequest* AsNativePointer()
        {
            return (global::bl.ShowAntibannerBlockUrlDialogRequest*)this.GetNativeValue();
        }

        /// <summary> Antibanner blocked url. </summary>
        public unsafe string DenyUrl
        {
            get
            {
                // The blocked URL is copied into a managed string. The returned value stays valid
                // after the wrapper and its native memory are released.
                var s = global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)this.GetNativeValue());
                string r = new string(s);
                // Keeps the native memory alive until the copy above has completed.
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

            // Only another ShowAntibannerBlockUrlDialogRequest, or a derived instance, can compare
            // equal.
            ShowAntibannerBlockUrlDialogRequest other = obj as ShowAntibannerBlockUrlDialogRequest;
            if (other == null)
            {
                return false;
            }

            // Begin generated block for member comparison
            var cr = (this.DenyUrl == other.DenyUrl);

            // Keeps both wrappers reachable until both URLs have been read. The ordinal string
            // comparison means a difference in letter case makes the requests unequal.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return (bool)cr;
        }
    }
}
