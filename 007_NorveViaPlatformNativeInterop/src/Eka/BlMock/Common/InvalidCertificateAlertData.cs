namespace NorveVia.Platform.NativeInterop.Eka.BlMock.Common
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using global::NorveVia.Platform.NativeInterop.Details;

    using global::NorveVia.UI.Framework.Eka;
    using global::NorveVia.UI.Framework.Eka.NativeStructs;
    using global::NorveVia.UI.Framework.Eka.Optional;
    using global::NorveVia.UI.Framework.Eka.UnmanagedEntities;


    [NativeStructInfo(Id = 3280383193u)]
    public partial class InvalidCertificateAlertData : EkaStruct, IUnknownStruct
    {
        /// <summary> Initializes a new instance of the <see cref="InvalidCertificateAlertData" /> struct using a managed struct holder. </summary>
        /// <param name="holder"> The struct holder to use for the backing memory of the struct. </param>
        internal InvalidCertificateAlertData(IStructHolder holder)
            : base(holder, 3280383193u)
        {
        }

        /// <summary> Initializes a new instance of the <see cref="InvalidCertificateAlertData" /> struct using a native pointer. </summary>
        /// <param name="owner"> The owner of the memory pointed to by <paramref name="pointer"/>. </param>
        /// <param name="pointer"> The native pointer to the memory to be used as the backing memory of the struct. </param>
        internal unsafe InvalidCertificateAlertData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3280383193u)
        {
        }

        /// <summary>
        /// Initializes a new instance lf the struct
        /// </summary>
        /// <param name="owner">The struct owner</param>
        /// <param name="pointer">Native pointer</param>
        /// <param name="id">The struct native identifier</param>
        protected unsafe InvalidCertificateAlertData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// Initializes the struct
        /// </summary>
        /// <param name="holder">The struct holder</param>
        /// <param name="id">The struct native identifier</param>
        protected InvalidCertificateAlertData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Reinterprets the backing memory as the native record layout. The pointer is only valid
        /// while this wrapper and its holder stay reachable, so callers must keep the wrapper alive
        /// for as long as they use the pointer.
        /// </summary>
        internal unsafe global::bl_mock.common.InvalidCertificateAlertData* AsNativePointer()
        {
            return (global::bl_mock.common.InvalidCertificateAlertData*)this.GetNativeValue();
        }

        /// <inheritdoc/>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Generated code:

            // Check if other isn't of right type
            if (obj == null)
            {
                // A null argument is never equal, even when every field of this record is empty.
                return false;
            }

            // The 'as' cast yields null for any other type, so records with matching field values
            // but a different wrapper class never compare equal. Instances of derived classes
            // still pass this check.
            InvalidCertificateAlertData other = obj as InvalidCertificateAlertData;
            if (other == null)
            {
                return false;
            }

            // Begin generated block for member comparison
            var cr = (this.Status == other.Status
                      && this.Domain == other.Domain
                      && this.UrlToContinue == other.UrlToContinue
                      && this.UrlToViewCertificate == other.UrlToViewCertificate);

            // Keeps both wrappers reachable until every property read has finished, so the native
            // memory behind them cannot be released in the middle of the comparison.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            // The cast does nothing at runtime. The result is returned as a one-byte bool, as the
            // return attribute specifies.
            return (bool)cr;
        }
    }
}
