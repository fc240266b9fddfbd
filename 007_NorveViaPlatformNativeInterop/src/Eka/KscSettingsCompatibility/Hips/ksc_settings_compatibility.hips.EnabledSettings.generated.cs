using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

#nullable enable
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
    /// <summary>
    /// Native definition of the type 'EnabledSettings'.
    /// This type is Eka-serializable, and follows 'light' pointer semantics.
    /// </summary>
    [NativeStructInfo( Id = 0x5f6490b1u )]
    public partial class EnabledSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Initializes a EnabledSettings that is held by <param name="holder"></param>.
        /// </summary>
        internal EnabledSettings( IStructHolder holder )
            :
            base( holder, id: 0x5f6490b1u )
        {
        }

        /// <summary>
        /// Initializes a EnabledSettings that resides on provided memory location.
        /// </summary>
        internal unsafe EnabledSettings( IStructHolder owner, void * pointer )
            :
            base( owner, pointer, id: 0x5f6490b1u )
        {
        }

        /// <summary>
        /// Internal protected ctor intended for deriving classes with different
        /// type Ids.
        /// </summary>
        protected unsafe EnabledSettings( IStructHolder owner, void * pointer, uint id )
            :
            base( owner, pointer, id )
        {
        }

        /// <summary>
        /// Internal protected ctor intended for deriving classes with different
        /// type Ids.
        /// </summary>
        protected EnabledSettings( IStructHolder holder, uint id )
            :
            base( holder, id )
        {
        }

        /// <summary>
        /// Provides low-level access to the native representation.
        /// </summary>
        internal unsafe ksc_settings_compatibility.Hips.EnabledSettings* NativePointer()
        {
            // Reinterprets the holder's storage with the Hips EnabledSettings layout.
            return (ksc_settings_compatibility.Hips.EnabledSettings*) this.GetNativeValue();
        }

        /// <summary>
        /// Reads/Writes the member variable 'Enabled'.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Enabled 
        {
            get
            {
                ksc_settings_compatibility.Hips.EnabledSettings* va = (ksc_settings_compatibility.Hips.EnabledSettings*) this.GetNativeValue();

                // The wrapper views this struct's memory through the shared holder and is rebuilt
                // on each read.
                var rw = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf( m_holder, (void*)va );

                // Keeps the holder alive until the nested wrapper exists.
                GC.KeepAlive( this );

                return (rw);
            }
        }
    }
} // namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
