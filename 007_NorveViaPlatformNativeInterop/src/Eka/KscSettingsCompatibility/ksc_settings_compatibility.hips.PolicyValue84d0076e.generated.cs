using System;
using System.Collections.Generic;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

#nullable enable
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// Native definition of the type 'PolicyValue84d0076e'.
    /// This type is Eka-serializable, and follows 'light' pointer semantics.
    /// </summary>
    [NativeStructInfo( Id = 0x84d0076eu )]
    public partial class PolicyValue84d0076e : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Initializes a PolicyValue84d0076e that is held by <param name="holder"></param>.
        /// </summary>
        internal PolicyValue84d0076e( IStructHolder holder )
            :
            base( holder, id: 0x84d0076eu )
        {
        }

        /// <summary>
        /// Initializes a PolicyValue84d0076e that resides on provided memory location.
        /// </summary>
        internal unsafe PolicyValue84d0076e( IStructHolder owner, void * pointer )
            :
            base( owner, pointer, id: 0x84d0076eu )
        {
        }

        /// <summary>
        /// Internal protected ctor intended for deriving classes with different
        /// type Ids.
        /// </summary>
        protected unsafe PolicyValue84d0076e( IStructHolder owner, void * pointer, uint id )
            :
            base( owner, pointer, id )
        {
        }

        /// <summary>
        /// Internal protected ctor intended for deriving classes with different
        /// type Ids.
        /// </summary>
        protected PolicyValue84d0076e( IStructHolder holder, uint id )
            :
            base( holder, id )
        {
        }

        /// <summary>
        /// Provides low-level access to the native representation.
        /// </summary>
        internal unsafe ksc_settings_compatibility.SettingsRecord03* NativePointer()
        {
            // The native layout for this policy value is SettingsRecord03.
            return (ksc_settings_compatibility.SettingsRecord03*) this.GetNativeValue();
        }

        /// <summary>
        /// Reads/Writes the member variable 'Value'.
        /// </summary>
        public unsafe global::System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Details.EkaStruct> Value 
        {
            get
            {
                void * value = GetNativeValue();

                // Elements are typed only as EkaStruct, so comparison falls to each element's
                // runtime Equals override.
                var accessor = new NorveVia.Platform.NativeInterop.Details.EkaStructList(
                    new StructHolderFieldReference( m_holder, value ) );

                // Keeps the holder alive until the list wrapper is returned.
                GC.KeepAlive( this );

                return (accessor);
            }
        }
    }
} // namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
