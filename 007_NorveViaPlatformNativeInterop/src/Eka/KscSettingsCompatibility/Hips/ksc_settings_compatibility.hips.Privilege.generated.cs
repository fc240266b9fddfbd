using System;
using System.Collections.Generic;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

#nullable enable
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
    /// <summary>
    /// Native definition of the type 'Privilege'.
    /// This type is Eka-serializable, and follows 'light' pointer semantics.
    /// </summary>
    [NativeStructInfo( Id = 0x9abd5c33u )]
    public partial class Privilege : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Initializes a Privilege that is held by <param name="holder"></param>.
        /// </summary>
        internal Privilege( IStructHolder holder )
            :
            base( holder, id: 0x9abd5c33u )
        {
        }

        /// <summary>
        /// Initializes a Privilege that resides on provided memory location.
        /// </summary>
        internal unsafe Privilege( IStructHolder owner, void * pointer )
            :
            base( owner, pointer, id: 0x9abd5c33u )
        {
        }

        /// <summary>
        /// Internal protected ctor intended for deriving classes with different
        /// type Ids.
        /// </summary>
        protected unsafe Privilege( IStructHolder owner, void * pointer, uint id )
            :
            base( owner, pointer, id )
        {
        }

        /// <summary>
        /// Internal protected ctor intended for deriving classes with different
        /// type Ids.
        /// </summary>
        protected Privilege( IStructHolder holder, uint id )
            :
            base( holder, id )
        {
        }

        /// <summary>
        /// Provides low-level access to the native representation.
        /// </summary>
        internal unsafe ksc_settings_compatibility.Hips.Privilege* NativePointer()
        {
            // Reinterprets the holder's storage with the Hips Privilege layout.
            return (ksc_settings_compatibility.Hips.Privilege*) this.GetNativeValue();
        }

        /// <summary>
        /// Reads/Writes the member variable 'Parent'.
        /// </summary>
        public unsafe uint Parent 
        {
            get
            {
                // Parent is stored natively as a signed 32-bit int and reinterpreted as uint, so a
                // native -1 reads back as 4294967295 and round-trips unchanged.
                var value = *(int*) GetNativeValue();

                // Keeps the holder alive past the raw read.
                GC.KeepAlive( this );

                return (uint)(value);
            }
            set
            {
                *(int*) GetNativeValue() = (int)(value);
                // Keeps the holder alive past the raw write.
                GC.KeepAlive( this );
            }
        }
    }
} // namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// Native definition of the type 'PolicyValue81596498'.
    /// This type is Eka-serializable, and follows 'light' pointer semantics.
    /// </summary>
    [NativeStructInfo( Id = 0x81596498u )]
    public partial class PolicyValue81596498 : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Initializes a PolicyValue81596498 that is held by <param name="holder"></param>.
        /// </summary>
        internal PolicyValue81596498( IStructHolder holder )
            :
            base( holder, id: 0x81596498u )
        {
        }

        /// <summary>
        /// Initializes a PolicyValue81596498 that resides on provided memory location.
        /// </summary>
        internal unsafe PolicyValue81596498( IStructHolder owner, void * pointer )
            :
            base( owner, pointer, id: 0x81596498u )
        {
        }

        /// <summary>
        /// Internal protected ctor intended for deriving classes with different
        /// type Ids.
        /// </summary>
        protected unsafe PolicyValue81596498( IStructHolder owner, void * pointer, uint id )
            :
            base( owner, pointer, id )
        {
        }

        /// <summary>
        /// Internal protected ctor intended for deriving classes with different
        /// type Ids.
        /// </summary>
        protected PolicyValue81596498( IStructHolder holder, uint id )
            :
            base( holder, id )
        {
        }

        /// <summary>
        /// Provides low-level access to the native representation.
        /// </summary>
        internal unsafe ksc_settings_compatibility.LargeBlock07* NativePointer()
        {
            // The native layout for this policy value is LargeBlock07.
            return (ksc_settings_compatibility.LargeBlock07*) this.GetNativeValue();
        }

        /// <summary>
        /// Reads/Writes the member variable 'Value'.
        /// </summary>
        public unsafe global::System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips.Privilege> Value 
        {
            get
            {
                void * value = GetNativeValue();

                // The returned view is live over native memory, and each access builds a new
                // PrivilegeList.
                var accessor = new NorveVia.Platform.NativeInterop.Details.PrivilegeList(
                    new StructHolderFieldReference( m_holder, value ) );

                // Keeps the holder alive until the list wrapper is returned.
                GC.KeepAlive( this );

                return (accessor);
            }
        }
    }
} // namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
