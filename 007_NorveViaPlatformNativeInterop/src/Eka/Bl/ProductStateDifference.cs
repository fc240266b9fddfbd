namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using global::NorveVia.Platform.NativeInterop.Details;

    using global::NorveVia.UI.Framework.Eka;
    using global::NorveVia.UI.Framework.Eka.NativeStructs;
    using global::NorveVia.UI.Framework.Eka.Optional;
    using global::NorveVia.UI.Framework.Eka.UnmanagedEntities;


    [NativeStructInfo(Id = 1076131181u)]
    public partial class ProductStateDifference : EkaStruct, IUnknownStruct
    {
        /// <summary> Initializes a new instance of the <see cref="ProductStateDifference" /> struct using a managed struct holder. </summary>
        /// <param name="holder"> The struct holder to use for the backing memory of the struct. </param>
        internal ProductStateDifference(IStructHolder holder)
            : base(holder, 1076131181u)
        {
        }

        /// <summary> Initializes a new instance of the <see cref="ProductStateDifference" /> struct using a native pointer. </summary>
        /// <param name="owner"> The owner of the memory pointed to by <paramref name="pointer"/>. </param>
        /// <param name="pointer"> The native pointer to the memory to be used as the backing memory of the struct. </param>
        internal unsafe ProductStateDifference(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1076131181u)
        {
        }

        /// <summary>
        /// Initializes a new instance lf the struct
        /// </summary>
        /// <param name="owner">The struct owner</param>
        /// <param name="pointer">Native pointer</param>
        /// <param name="id">The struct native identifier</param>
        protected unsafe ProductStateDifference(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// Initializes the struct
        /// </summary>
        /// <param name="holder">The struct holder</param>
        /// <param name="id">The struct native identifier</param>
        protected ProductStateDifference(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Reinterprets the backing memory as the native record. The pointer is only valid while
        /// this wrapper and its holder stay alive.
        /// </summary>
        internal unsafe global::bl.ProductStateDifference* AsNativePointer()
        {
            return (global::bl.ProductStateDifference*)this.GetNativeValue();
        }

        /// <summary> The list of the current application states. </summary>
        public unsafe global::System.Collections.Generic.IList<string> CurrentStates
        {
            get
            {
                // The list returned below is a view over native memory, not a copy. It holds a
                // reference to m_holder, so it stays valid after this wrapper is collected.
                // Changes to the native vector show through it.
                var p = this.GetNativeValue();
                var r = new NorveVia.Platform.NativeInterop.Details.StringVectorWrapperAlt(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(this.m_holder, p));
                // Keeps the wrapper reachable until the view has taken its reference to the
                // holder.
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

            // Only another ProductStateDifference, or a derived instance, can compare equal.
            ProductStateDifference other = obj as ProductStateDifference;
            if (other == null)
            {
                return false;
            }

            // Begin generated block for member comparison
            var cr = ((this.CurrentStates.SequenceEqual(other.CurrentStates))
                      && (this.OriginalStates.SequenceEqual(other.OriginalStates)));

            // Both state lists are compared element by element and in order. For example,
            // ["a","b"] against ["b","a"] is not equal, and two empty lists are equal.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return (bool)cr;
        }
    }
}
