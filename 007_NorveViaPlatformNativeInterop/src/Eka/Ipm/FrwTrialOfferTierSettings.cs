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
    /// FrwTrialOfferTierSettings managed class.
    /// </summary>
    [NativeStructInfo(Id = 1790136843)]
    public unsafe partial class FrwTrialOfferTierSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Allocates a new native tier-settings record through the holder under this type's fixed
        /// id.
        /// </summary>
        internal FrwTrialOfferTierSettings(IStructHolder holder) 
            : base(holder, 1790136843)
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="FrwTrialOfferTierSettings" /> struct.
        /// </summary>
        /// <param name="owner">Holder of the new native class instance.</param>
        /// <param name="pointer">Pointer to an existing native class instance, which will be mapped to the current class.</param>
        internal FrwTrialOfferTierSettings(IStructHolder owner, void* pointer) 
            : base(owner, pointer, 1790136843)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FrwTrialOfferTierSettings" /> struct.
        /// </summary>
        /// <param name="owner">Holder of the new native class instance.</param>
        /// <param name="pointer">Pointer to an existing native class instance, which will be mapped to the current class.</param>
        /// <param name="id">Unique id of this type of native interface.</param>
        protected FrwTrialOfferTierSettings(IStructHolder owner, void* pointer, uint id) 
            : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FrwTrialOfferTierSettings" /> struct.
        /// </summary>
        /// <param name="holder">Holder of the new native class instance.</param>
        /// <param name="id">Unique id of this type of native interface.</param>
        protected FrwTrialOfferTierSettings(IStructHolder holder, uint id) 
            : base(holder, id)
        {
        }

        /// <summary>
        /// The returned pointer stays valid only while this wrapper and its holder are alive.
        /// </summary>
        internal ipm.FrwTrialOfferTierSettings* ToNativePointer()
        {
            return ((ipm.FrwTrialOfferTierSettings*)(this.GetNativeValue()));
        }
        
        /// <summary>
        /// TierId of the Eka.Ipm.FrwTrialOfferTierSettings native class.
        /// </summary>
        public uint TierId
        {
            get
            {
                // TierId sits at offset zero and is stored as a signed int; the unchecked cast
                // keeps the bits, so native -1 reads back as 4294967295.
                int result = *((int*)(this.GetNativeValue()));
                // Stops the wrapper being collected before the native read finishes.
                GC.KeepAlive(this);
                return ((uint)(result));
            }
            // Values above int.MaxValue are stored as negative ints and read back unchanged.
            set
            {
                *((int*)(this.GetNativeValue())) = ((int)(value));
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to this Eka type instance.
        /// </summary>
        /// <param name="obj">The object to compare with this instance.</param>
        /// <returns>True if the object is an equal Eka type instance; otherwise false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Equality is by value: tier id, content URI and the default-offer flag must all
            // match.
            if ((obj == null))
            {
                return false;
            }

            var typed = obj as FrwTrialOfferTierSettings;
            if (typed == null)
            {
                return false;
            }

            // Short-circuit order means ContentUri and IsDefaultOffer are read only when the tier
            // ids match; the URIs are compared as strings by value.
            var result =
                    TierId == typed.TierId
                    && ContentUri == typed.ContentUri
                    && IsDefaultOffer == typed.IsDefaultOffer;

            // Both objects are kept alive because the comparison above read both native records.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
