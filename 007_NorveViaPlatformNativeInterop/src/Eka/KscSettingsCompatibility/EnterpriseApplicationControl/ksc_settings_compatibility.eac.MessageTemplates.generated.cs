using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

#nullable enable
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl
{
    /// <summary>
    /// Native definition of the type 'MessageTemplates'.
    /// This type is Eka-serializable, and follows 'light' pointer semantics.
    /// </summary>
    [NativeStructInfo( Id = 0x3e82e410u )]
    public partial class MessageTemplates : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Initializes a MessageTemplates that is held by <param name="holder"></param>.
        /// </summary>
        internal MessageTemplates( IStructHolder holder )
            :
            base( holder, id: 0x3e82e410u )
        {
        }

        /// <summary>
        /// Initializes a MessageTemplates that resides on provided memory location.
        /// </summary>
        internal unsafe MessageTemplates( IStructHolder owner, void * pointer )
            :
            base( owner, pointer, id: 0x3e82e410u )
        {
        }

        /// <summary>
        /// Internal protected ctor intended for deriving classes with different
        /// type Ids.
        /// </summary>
        protected unsafe MessageTemplates( IStructHolder owner, void * pointer, uint id )
            :
            base( owner, pointer, id )
        {
        }

        /// <summary>
        /// Internal protected ctor intended for deriving classes with different
        /// type Ids.
        /// </summary>
        protected MessageTemplates( IStructHolder holder, uint id )
            :
            base( holder, id )
        {
        }

        /// <summary>
        /// Provides low-level access to the native representation.
        /// </summary>
        internal unsafe ksc_settings_compatibility.EnterpriseApplicationControl.MessageTemplates* NativePointer()
        {
            // Reinterprets the holder's storage with the MessageTemplates native layout.
            return (ksc_settings_compatibility.EnterpriseApplicationControl.MessageTemplates*) this.GetNativeValue();
        }

        /// <summary>
        /// Reads/Writes the member variable 'MessageDeny'.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 MessageDeny 
        {
            get
            {
                // The nested value is addressed through the same native pointer, not a copy, so
                // writes through MessageDeny change this struct's memory.
                ksc_settings_compatibility.EnterpriseApplicationControl.MessageTemplates* va = (ksc_settings_compatibility.EnterpriseApplicationControl.MessageTemplates*) this.GetNativeValue();

                // The nested wrapper shares m_holder, so its lifetime is tied to the same owner as
                // this struct.
                var rw = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338( m_holder, (void*)va );

                // Keeps this wrapper alive until the nested wrapper holds the holder reference.
                GC.KeepAlive( this );

                return (rw);
            }
        }
    }
} // namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl
{
    /// <summary>
    /// Native definition of the type 'Settings'.
    /// This type is Eka-serializable, and follows 'light' pointer semantics.
    /// </summary>
    [NativeStructInfo( Id = 0xb96f0d22u )]
    public partial class Settings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Initializes a Settings that is held by <param name="holder"></param>.
        /// </summary>
        internal Settings( IStructHolder holder )
            :
            base( holder, id: 0xb96f0d22u )
        {
        }

        /// <summary>
        /// Initializes a Settings that resides on provided memory location.
        /// </summary>
        internal unsafe Settings( IStructHolder owner, void * pointer )
            :
            base( owner, pointer, id: 0xb96f0d22u )
        {
        }

        /// <summary>
        /// Internal protected ctor intended for deriving classes with different
        /// type Ids.
        /// </summary>
        protected unsafe Settings( IStructHolder owner, void * pointer, uint id )
            :
            base( owner, pointer, id )
        {
        }

        /// <summary>
        /// Internal protected ctor intended for deriving classes with different
        /// type Ids.
        /// </summary>
        protected Settings( IStructHolder holder, uint id )
            :
            base( holder, id )
        {
        }

        /// <summary>
        /// Provides low-level access to the native representation.
        /// </summary>
        internal unsafe ksc_settings_compatibility.EnterpriseApplicationControl.Settings* NativePointer()
        {
            // Reinterprets the holder's storage with the Settings native layout.
            return (ksc_settings_compatibility.EnterpriseApplicationControl.Settings*) this.GetNativeValue();
        }

        /// <summary>
        /// Reads/Writes the member variable 'Enabled'.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Enabled 
        {
            get
            {
                ksc_settings_compatibility.EnterpriseApplicationControl.Settings* va = (ksc_settings_compatibility.EnterpriseApplicationControl.Settings*) this.GetNativeValue();

                // The returned wrapper is a view over this struct's memory and shares its holder;
                // a new one is built on every read.
                var rw = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf( m_holder, (void*)va );

                // Keeps the holder alive until the nested wrapper is created.
                GC.KeepAlive( this );

                return (rw);
            }
        }
    }
} // namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl
