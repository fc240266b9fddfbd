using System;
using System.Collections.Generic;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

#nullable enable
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl
{
    /// <summary>
    /// Native definition of the type 'RuleWithCategory'.
    /// This type is Eka-serializable, and follows 'light' pointer semantics.
    /// </summary>
    [NativeStructInfo( Id = 0x2194ed93u )]
    public partial class RuleWithCategory : Rule, IUnknownStruct
    {
        /// <summary>
        /// Provides low-level access to the native representation.
        /// </summary>
        internal unsafe ksc_settings_compatibility.EnterpriseApplicationControl.RuleWithCategory* NativePointer()
        {
            // This hides Rule.NativePointer; calling through a Rule reference still yields the
            // base Rule layout.
            return (ksc_settings_compatibility.EnterpriseApplicationControl.RuleWithCategory*) this.GetNativeValue();
        }
    }
} // namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// Native definition of the type 'PolicyValue7d4f5cc8'.
    /// This type is Eka-serializable, and follows 'light' pointer semantics.
    /// </summary>
    [NativeStructInfo( Id = 0x7d4f5cc8u )]
    public partial class PolicyValue7d4f5cc8 : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Initializes a PolicyValue7d4f5cc8 that is held by <param name="holder"></param>.
        /// </summary>
        internal PolicyValue7d4f5cc8( IStructHolder holder )
            :
            base( holder, id: 0x7d4f5cc8u )
        {
        }

        /// <summary>
        /// Initializes a PolicyValue7d4f5cc8 that resides on provided memory location.
        /// </summary>
        internal unsafe PolicyValue7d4f5cc8( IStructHolder owner, void * pointer )
            :
            base( owner, pointer, id: 0x7d4f5cc8u )
        {
        }

        /// <summary>
        /// Internal protected ctor intended for deriving classes with different
        /// type Ids.
        /// </summary>
        protected unsafe PolicyValue7d4f5cc8( IStructHolder owner, void * pointer, uint id )
            :
            base( owner, pointer, id )
        {
        }

        /// <summary>
        /// Internal protected ctor intended for deriving classes with different
        /// type Ids.
        /// </summary>
        protected PolicyValue7d4f5cc8( IStructHolder holder, uint id )
            :
            base( holder, id )
        {
        }

        /// <summary>
        /// Provides low-level access to the native representation.
        /// </summary>
        internal unsafe ksc_settings_compatibility.SettingsRecord23* NativePointer()
        {
            // The native layout for this policy value is SettingsRecord23.
            return (ksc_settings_compatibility.SettingsRecord23*) this.GetNativeValue();
        }

        /// <summary>
        /// Reads/Writes the member variable 'Value'.
        /// </summary>
        public unsafe global::System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.RuleWithCategory> Value 
        {
            get
            {
                void * value = GetNativeValue();

                // Elements are exposed as RuleWithCategory, so comparisons over this list use the
                // category-aware Equals.
                var accessor = new NorveVia.Platform.NativeInterop.Details.RuleWithCategoryList(
                    new StructHolderFieldReference( m_holder, value ) );

                // Keeps the holder alive until the list wrapper is returned.
                GC.KeepAlive( this );

                return (accessor);
            }
        }
    }
} // namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
