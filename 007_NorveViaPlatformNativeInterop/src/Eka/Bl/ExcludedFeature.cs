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


    [NativeStructInfo(Id = 2990899742u)]
    public partial class ExcludedFeature : EkaStruct, IUnknownStruct
    {
        /// <summary> Initializes a new instance of the <see cref="ExcludedFeature" /> struct using a managed struct holder. </summary>
        /// <param name="holder"> The struct holder to use for the backing memory of the struct. </param>
        internal ExcludedFeature(IStructHolder holder)
            : base(holder, 2990899742u)
        {
        }

        /// <summary> Initializes a new instance of the <see cref="ExcludedFeature" /> struct using a native pointer. </summary>
        /// <param name="owner"> The owner of the memory pointed to by <paramref name="pointer"/>. </param>
        /// <param name="pointer"> The native pointer to the memory to be used as the backing memory of the struct. </param>
        internal unsafe ExcludedFeature(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2990899742u)
        {
        }

        /// <summary>
        /// Initializes a new instance lf the struct
        /// </summary>
        /// <param name="owner">The struct owner</param>
        /// <param name="pointer">Native pointer</param>
        /// <param name="id">The struct native identifier</param>
        protected unsafe ExcludedFeature(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// Initializes the struct
        /// </summary>
        /// <param name="holder">The struct holder</param>
        /// <param name="id">The struct native identifier</param>
        protected ExcludedFeature(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Reinterprets the backing memory as the native record. The pointer is only valid while
        /// this wrapper stays alive.
        /// </summary>
        internal unsafe global::bl.ExcludedFeature* AsNativePointer()
        {
            return (global::bl.ExcludedFeature*)this.GetNativeValue();
        }

        /// <summary> Feature name. </summary>
        public unsafe string FeatureName
        {
            get
            {
                // The native text is read in place and then copied into a managed string. The
                // returned value therefore stays valid after the wrapper and its native memory are
                // gone.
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

            // Only another ExcludedFeature, or a derived instance, can compare equal.
            ExcludedFeature other = obj as ExcludedFeature;
            if (other == null)
            {
                return false;
            }

            // Begin generated block for member comparison
            var cr = ((this.FeatureName == other.FeatureName)
                      && (this.FeatureType == other.FeatureType));

            // Name and type are both read from native memory, so both wrappers must stay alive
            // until the comparison ends.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return (bool)cr;
        }
    }
}
