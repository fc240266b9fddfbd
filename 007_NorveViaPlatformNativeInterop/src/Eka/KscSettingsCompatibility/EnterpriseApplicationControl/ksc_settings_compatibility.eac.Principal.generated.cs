using System;
using System.Collections.Generic;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

#nullable enable
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl
{
    /// <summary>
    /// Native definition of the type 'Principal'.
    /// This type is Eka-serializable, and follows 'light' pointer semantics.
    /// </summary>
    [NativeStructInfo( Id = 0x1e92d12du )]
    public partial class Principal : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Initializes a Principal that is held by <param name="holder"></param>.
        /// </summary>
        internal Principal( IStructHolder holder )
            :
            base( holder, id: 0x1e92d12du )
        {
        }

        /// <summary>
        /// Initializes a Principal that resides on provided memory location.
        /// </summary>
        internal unsafe Principal( IStructHolder owner, void * pointer )
            :
            base( owner, pointer, id: 0x1e92d12du )
        {
        }

        /// <summary>
        /// Internal protected ctor intended for deriving classes with different
        /// type Ids.
        /// </summary>
        protected unsafe Principal( IStructHolder owner, void * pointer, uint id )
            :
            base( owner, pointer, id )
        {
        }

        /// <summary>
        /// Internal protected ctor intended for deriving classes with different
        /// type Ids.
        /// </summary>
        protected Principal( IStructHolder holder, uint id )
            :
            base( holder, id )
        {
        }

        /// <summary>
        /// Provides low-level access to the native representation.
        /// </summary>
        internal unsafe ksc_settings_compatibility.EnterpriseApplicationControl.Principal* NativePointer()
        {
            // Reinterprets the holder's native storage as the generated native layout; the pointer
            // is valid only while this wrapper and its holder stay alive.
            return (ksc_settings_compatibility.EnterpriseApplicationControl.Principal*) this.GetNativeValue();
        }

        /// <summary>
        /// Reads/Writes the member variable 'Sid'.
        /// </summary>
        public unsafe global::System.Collections.Generic.IList<byte> Sid 
        {
            get
            {
                // The accessor reads through the holder on each use rather than copying the bytes,
                // so edits through the returned list land in native memory.
                void * value = GetNativeValue();

                var accessor = new NorveVia.Platform.NativeInterop.Details.ByteVectorWrapper(
                    new StructHolderFieldReference( m_holder, value ) );

                // Keeps this wrapper reachable until the accessor has been built, so the holder
                // cannot be finalized while the raw pointer is still in use.
                GC.KeepAlive( this );

                return (accessor);
            }
        }
    }
} // namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl


#pragma warning restore 1591
