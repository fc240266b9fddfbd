namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.Core;
    using NorveVia.UI.Framework.Eka.Core.Converters;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    using NorveVia.UI.Framework.Eka.Optional;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FrwTrialOfferBlock managed class.
    /// </summary>
    [NativeStructInfo(Id = 1132460277)]
    public unsafe partial class FrwTrialOfferBlock : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Allocates a new native block record through the holder under this type's fixed id.
        /// </summary>
        internal FrwTrialOfferBlock(IStructHolder holder) 
            : base(holder, 1132460277)
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="FrwTrialOfferBlock" /> struct.
        /// </summary>
        /// <param name="owner">Holder of the new native class instance.</param>
        /// <param name="pointer">Pointer to an existing native class instance, which will be mapped to the current class.</param>
        internal FrwTrialOfferBlock(IStructHolder owner, void* pointer) 
            : base(owner, pointer, 1132460277)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FrwTrialOfferBlock" /> struct.
        /// </summary>
        /// <param name="owner">Holder of the new native class instance.</param>
        /// <param name="pointer">Pointer to an existing native class instance, which will be mapped to the current class.</param>
        /// <param name="id">Unique id of this type of native interface.</param>
        protected FrwTrialOfferBlock(IStructHolder owner, void* pointer, uint id) 
            : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FrwTrialOfferBlock" /> struct.
        /// </summary>
        /// <param name="holder">Holder of the new native class instance.</param>
        /// <param name="id">Unique id of this type of native interface.</param>
        protected FrwTrialOfferBlock(IStructHolder holder, uint id) 
            : base(holder, id)
        {
        }

        /// <summary>
        /// The pointer stays valid only while this wrapper and its holder are alive.
        /// </summary>
        internal ipm.FrwTrialOfferBlock* ToNativePointer()
        {
            return ((ipm.FrwTrialOfferBlock*)(this.GetNativeValue()));
        }

        /// <summary>
        /// Determines whether the specified object is equal to this Eka type instance.
        /// </summary>
        /// <param name="obj">The object to compare with this instance.</param>
        /// <returns>True if the object is an equal Eka type instance; otherwise false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Two blocks are equal when the behaviour matches and the nested tier settings compare
            // equal field by field.
            if ((obj == null))
            {
                return false;
            }

            var typed = obj as FrwTrialOfferBlock;
            if (typed == null)
            {
                return false;
            }

            // TierSettings.Equals is reached only when Behavior matches; a null TierSettings on
            // this side would throw rather than return false.
            var result =
                Behavior == typed.Behavior
                && TierSettings.Equals(typed.TierSettings);

            // Keeps both wrappers alive until the native-backed reads above are done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
