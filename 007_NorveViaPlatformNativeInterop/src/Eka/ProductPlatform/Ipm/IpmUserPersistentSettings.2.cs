namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.Core;
    using NorveVia.UI.Framework.Eka.Core.Converters;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    using NorveVia.UI.Framework.Eka.Optional;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IpmUserPersistentSettings managed class.
    /// </summary>
    [NativeStructInfo(Id = 1045040035)]
    public unsafe partial class IpmUserPersistentSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Allocates a new native user-settings record through the holder under this type's fixed
        /// id.
        /// </summary>
        internal IpmUserPersistentSettings(IStructHolder holder) : 
            base(holder, 1045040035)
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="IpmUserPersistentSettings" /> struct.
        /// </summary>
        /// <param name="owner">Holder of the new native class instance.</param>
        /// <param name="pointer">Pointer to an existing native class instance, which will be mapped to the current class.</param>
        internal IpmUserPersistentSettings(IStructHolder owner, void* pointer) 
            : base(owner, pointer, 1045040035)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IpmUserPersistentSettings" /> struct.
        /// </summary>
        /// <param name="owner">Holder of the new native class instance.</param>
        /// <param name="pointer">Pointer to an existing native class instance, which will be mapped to the current class.</param>
        /// <param name="id">Unique id of this type of native interface.</param>
        protected IpmUserPersistentSettings(IStructHolder owner, void* pointer, uint id) 
            : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IpmUserPersistentSettings" /> struct.
        /// </summary>
        /// <param name="holder">Holder of the new native class instance.</param>
        /// <param name="id">Unique id of this type of native interface.</param>
        protected IpmUserPersistentSettings(IStructHolder holder, uint id) : 
            base(holder, id)
        {
        }

        /// <summary>
        /// The pointer stays valid only while this wrapper and its holder are alive.
        /// </summary>
        internal product_platform.ipm.IpmUserPersistentSettings* ToNativePointer()
        {
            return ((product_platform.ipm.IpmUserPersistentSettings*)(GetNativeValue()));
        }

        /// <summary>
        /// EnableNews intefrace of the Eka.ProductPlatform.Ipm.IpmUserPersistentSettings object.
        /// </summary>
        public bool EnableNews
        {
            // Marshalled as a one-byte bool, which matches the single native byte the getter
            // reads.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // EnableNews is the byte at offset zero of the record; any nonzero byte reads as
                // true.
                var result = (*((bool*)(GetNativeValue())));
                // Prevents collection of the wrapper until the native byte has been read.
                GC.KeepAlive(this);
                return result;
            }
            // Writes a single byte at offset zero; the other news flags are stored elsewhere and
            // are not touched.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                (*((bool*)(GetNativeValue()))) = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// All four news and notification flags must match; equality does not depend on identity or
        /// on the native address.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }

            var typed = (obj as IpmUserPersistentSettings);
            if ((typed == null))
            {
                return false;
            }

            bool result;
            // Short-circuits: a later flag is not read once an earlier one differs.
            if ((EnableNews == typed.EnableNews)
                        && (EnableSimpleNews == typed.EnableSimpleNews)
                        && (EnableSecurityNews == typed.EnableSecurityNews)
                        && (EnableMarketingNotifications == typed.EnableMarketingNotifications))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Both wrappers are kept alive until every native read above has finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
