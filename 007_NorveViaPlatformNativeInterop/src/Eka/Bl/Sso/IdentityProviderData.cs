namespace NorveVia.Platform.NativeInterop.Eka.Bl.Sso
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using global::NorveVia.Platform.NativeInterop.Details;

    using global::NorveVia.UI.Framework.Eka;
    using global::NorveVia.UI.Framework.Eka.NativeStructs;
    using global::NorveVia.UI.Framework.Eka.Optional;
    using global::NorveVia.UI.Framework.Eka.UnmanagedEntities;


    [NativeStructInfo(Id = 3197480530u)]
    public partial class IdentityProviderData : EkaStruct, IUnknownStruct
    {
        /// <summary> Initializes a new instance of the <see cref="IdentityProviderData" /> struct using a managed struct holder. </summary>
        /// <param name="holder"> The struct holder to use for the backing memory of the struct. </param>
        internal IdentityProviderData(IStructHolder holder)
            : base(holder, 3197480530u)
        {
        }

        /// <summary> Initializes a new instance of the <see cref="IdentityProviderData" /> struct using a native pointer. </summary>
        /// <param name="owner"> The owner of the memory pointed to by <paramref name="pointer"/>. </param>
        /// <param name="pointer"> The native pointer to the memory to be used as the backing memory of the struct. </param>
        internal unsafe IdentityProviderData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3197480530u)
        {
        }

        /// <summary>
        /// Initializes a new instance lf the struct
        /// </summary>
        /// <param name="owner">The struct owner</param>
        /// <param name="pointer">Native pointer</param>
        /// <param name="id">The struct native identifier</param>
        protected unsafe IdentityProviderData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// Initializes the struct
        /// </summary>
        /// <param name="holder">The struct holder</param>
        /// <param name="id">The struct native identifier</param>
        protected IdentityProviderData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Reinterprets the backing memory as the native record. The pointer is only valid while
        /// this wrapper stays alive.
        /// </summary>
        internal unsafe global::bl.sso.IdentityProviderData* AsNativePointer()
        {
            return (global::bl.sso.IdentityProviderData*)this.GetNativeValue();
        }

        /// <summary> Identity token. </summary>
        public unsafe string Token
        {
            get
            {
                // The token is copied into a managed string. The returned value stays valid after
                // the wrapper and its native memory are released.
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

            // Only another IdentityProviderData, or a derived instance, can compare equal.
            IdentityProviderData other = obj as IdentityProviderData;
            if (other == null)
            {
                return false;
            }

            // Begin generated block for member comparison
            var cr = ((this.Token == other.Token)
                      && (this.Type == other.Type)
                      && ((this.RedirectUri.Equals((object)other.RedirectUri)))
                      && (this.Scope == other.Scope));

            // RedirectUri is compared through its own Equals method. If RedirectUri is null on
            // this side, that call throws instead of returning false. Both wrappers stay alive
            // until all four fields have been read.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return (bool)cr;
        }
    }
}
