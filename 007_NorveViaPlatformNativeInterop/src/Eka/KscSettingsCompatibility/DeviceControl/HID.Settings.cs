/*
 * Presents a native HID settings block as a managed object owned by an IStructHolder and compares
 * two blocks by value. Internal constructors use id 1523712280, and protected ones take a
 * caller-supplied id for derived wrappers. HidAccessRules wraps the block's address in a
 * PolicyValuec335de8c on the same holder, and Equals compares that value together with
 * TrustedHids.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1523712280)]
    public partial class HidSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Storage comes from the holder, not from a pointer supplied by the caller.
        /// </summary>
        internal HidSettings(IStructHolder holder)
            : base(holder, 1523712280)
        {
        }

        /// <summary>
        /// Views memory that already exists at pointer, with owner deciding how long it stays
        /// valid.
        /// </summary>
        internal unsafe HidSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1523712280)
        {
        }

        protected unsafe HidSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected HidSettings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.DeviceControl.HidSettings* GetNativePointer()
        {
            return (ksc_settings_compatibility.DeviceControl.HidSettings*)GetNativeValue();
        }

        /// <summary>
        /// Not cached: each get creates a new PolicyValuec335de8c over the same native address.
        /// </summary>
        public unsafe PolicyValuec335de8c HidAccessRules
        {
            get
            {
                var nativeSettings = GetNativePointer();
                var result = new PolicyValuec335de8c(m_holder, nativeSettings);
                // Prevents collection of this wrapper until the pointer has been passed into the
                // new object.
                System.GC.KeepAlive(this);
                return result;
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Returns false for null or for an object of an unrelated type, before any field is
            // read.
            var other = obj as HidSettings;
            if (other == null)
            {
                return false;
            }

            // Both parts must match. If HidAccessRules differs, TrustedHids is never read.
            if (this.HidAccessRules.Equals(other.HidAccessRules) &&
                this.TrustedHids.Equals(other.TrustedHids))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
