/*
 * Wraps a native temporary-password settings struct so managed code can read and write it in
 * place. The constructors bind the wrapper either to a holder or to a pointer inside an owner's
 * memory. GetNativeStruct reinterprets that memory as the native layout, and Enabled reads and
 * writes the flag there directly. Because of this, a change is visible to every wrapper over the
 * same memory.
 */
namespace NorveVia.Platform.NativeInterop.Eka.KiskesCommon
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    using System;

    [NativeStructInfo(Id = 0x8548_7C6C)]
    public partial class TemporaryPasswordSettings : EkaStruct, IUnknownStruct
    {
        internal TemporaryPasswordSettings(IStructHolder holder)
            : base(holder, 0x8548_7C6C)
        {
        }

        internal unsafe TemporaryPasswordSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0x8548_7C6C)
        {
        }

        /// <summary>
        /// Lets a derived type pass its own struct id instead of the fixed id that the internal
        /// constructors take from the NativeStructInfo attribute.
        /// </summary>
        protected unsafe TemporaryPasswordSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected TemporaryPasswordSettings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe kiskes_common.TemporaryPasswordSettings* GetNativeStruct()
        {
            return (kiskes_common.TemporaryPasswordSettings*)GetNativeValue();
        }

        public unsafe bool Enabled
        {
            get => this.GetNativeStruct()->m_Enabled;
            set => this.GetNativeStruct()->m_Enabled = value;
        }

        /// <summary>
        /// Gives false for null or for any argument that is not a TemporaryPasswordSettings.
        /// Otherwise Enabled, Expiration and AllowedAreas must all match; they are checked in that
        /// order and the check stops at the first difference.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as TemporaryPasswordSettings;
            if (other == null)
            {
                return false;
            }

            return Enabled == other.Enabled
                && Expiration == other.Expiration
                && AllowedAreas.Equals(other.AllowedAreas);
        }
    }
}
