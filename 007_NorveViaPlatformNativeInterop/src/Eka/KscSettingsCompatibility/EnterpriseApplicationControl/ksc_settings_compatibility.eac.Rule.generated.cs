using System;
using System.Collections.Generic;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

#nullable enable
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl
{
    /// <summary>
    /// Native definition of the type 'Rule'.
    /// This type is Eka-serializable, and follows 'light' pointer semantics.
    /// </summary>
    [NativeStructInfo( Id = 0x75b020abu )]
    public partial class Rule : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Initializes a Rule that is held by <param name="holder"></param>.
        /// </summary>
        internal Rule( IStructHolder holder )
            :
            base( holder, id: 0x75b020abu )
        {
        }

        /// <summary>
        /// Initializes a Rule that resides on provided memory location.
        /// </summary>
        internal unsafe Rule( IStructHolder owner, void * pointer )
            :
            base( owner, pointer, id: 0x75b020abu )
        {
        }

        /// <summary>
        /// Internal protected ctor intended for deriving classes with different
        /// type Ids.
        /// </summary>
        protected unsafe Rule( IStructHolder owner, void * pointer, uint id )
            :
            base( owner, pointer, id )
        {
        }

        /// <summary>
        /// Internal protected ctor intended for deriving classes with different
        /// type Ids.
        /// </summary>
        protected Rule( IStructHolder holder, uint id )
            :
            base( holder, id )
        {
        }

        /// <summary>
        /// Provides low-level access to the native representation.
        /// </summary>
        internal unsafe ksc_settings_compatibility.EnterpriseApplicationControl.Rule* NativePointer()
        {
            // The cast is only as valid as the holder's id; a wrapper built with a derived id
            // still returns the Rule layout here.
            return (ksc_settings_compatibility.EnterpriseApplicationControl.Rule*) this.GetNativeValue();
        }

        /// <summary>
        /// Reads/Writes the member variable 'State'.
        /// </summary>
        public unsafe RuleState State 
        {
            get
            {
                // State is stored natively as a 32-bit int at the start of the value; any
                // RuleState value outside the enum's named members passes through unchecked in
                // both directions.
                var value = *(int*) GetNativeValue();

                // Keeps the holder alive past the raw dereference above.
                GC.KeepAlive( this );

                return (RuleState)(value);
            }
            set
            {
                *(int*) GetNativeValue() = (int)(value);
                // The write has already happened; this only prevents collection before the
                // dereference completes.
                GC.KeepAlive( this );
            }
        }
    }
} // namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// Native definition of the type 'PolicyValuedee3bf8a'.
    /// This type is Eka-serializable, and follows 'light' pointer semantics.
    /// </summary>
    [NativeStructInfo( Id = 0xdee3bf8au )]
    public partial class PolicyValuedee3bf8a : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Initializes a PolicyValuedee3bf8a that is held by <param name="holder"></param>.
        /// </summary>
        internal PolicyValuedee3bf8a( IStructHolder holder )
            :
            base( holder, id: 0xdee3bf8au )
        {
        }

        /// <summary>
        /// Initializes a PolicyValuedee3bf8a that resides on provided memory location.
        /// </summary>
        internal unsafe PolicyValuedee3bf8a( IStructHolder owner, void * pointer )
            :
            base( owner, pointer, id: 0xdee3bf8au )
        {
        }

        /// <summary>
        /// Internal protected ctor intended for deriving classes with different
        /// type Ids.
        /// </summary>
        protected unsafe PolicyValuedee3bf8a( IStructHolder owner, void * pointer, uint id )
            :
            base( owner, pointer, id )
        {
        }

        /// <summary>
        /// Internal protected ctor intended for deriving classes with different
        /// type Ids.
        /// </summary>
        protected PolicyValuedee3bf8a( IStructHolder holder, uint id )
            :
            base( holder, id )
        {
        }

        /// <summary>
        /// Provides low-level access to the native representation.
        /// </summary>
        internal unsafe ksc_settings_compatibility.SettingsRecord22* NativePointer()
        {
            // The native layout for this policy value is SettingsRecord22, not a type named after
            // this class.
            return (ksc_settings_compatibility.SettingsRecord22*) this.GetNativeValue();
        }

        /// <summary>
        /// Reads/Writes the member variable 'Value'.
        /// </summary>
        public unsafe global::System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.Rule> Value 
        {
            get
            {
                // The rule list is a live view over native memory, so each read of Value yields a
                // new wrapper over the same storage.
                void * value = GetNativeValue();

                var accessor = new NorveVia.Platform.NativeInterop.Details.RuleList(
                    new StructHolderFieldReference( m_holder, value ) );

                // Keeps the holder alive until the list wrapper holds its own field reference.
                GC.KeepAlive( this );

                return (accessor);
            }
        }
    }
} // namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
