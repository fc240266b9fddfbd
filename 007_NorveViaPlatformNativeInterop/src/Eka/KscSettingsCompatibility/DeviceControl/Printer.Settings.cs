/*
 * Exposes a native advanced printer settings block through a holder-backed wrapper and defines
 * value equality for it. Internal constructors fix the id at 164601295 to match the attribute,
 * while protected ones let subclasses choose another. The rule accessor hands out a
 * PolicyValuec335de8c that shares this wrapper's holder and starts at the block's address, and
 * Equals compares that value together with TrustedNetworkPrinters.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 164601295)]
    public partial class PrinterAdvancedSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Allocating form: the holder provides the memory this wrapper reads and writes.
        /// </summary>
        internal PrinterAdvancedSettings(IStructHolder holder)
            : base(holder, 164601295)
        {
        }

        /// <summary>
        /// Attaching form: wraps pointer inside owner without reserving new storage.
        /// </summary>
        internal unsafe PrinterAdvancedSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 164601295)
        {
        }

        protected unsafe PrinterAdvancedSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PrinterAdvancedSettings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// The cast is unchecked. The result is only as valid as the address the base class holds.
        /// </summary>
        internal unsafe ksc_settings_compatibility.DeviceControl.PrinterAdvancedSettings* GetNativePointer()
        {
            return (ksc_settings_compatibility.DeviceControl.PrinterAdvancedSettings*)GetNativeValue();
        }

        /// <summary>
        /// A new child wrapper is produced per access, so callers comparing two reads should use
        /// Equals rather than reference equality.
        /// </summary>
        public unsafe PolicyValuec335de8c NetworkPrinterAccessRules
        {
            get
            {
                var nativeSettings = GetNativePointer();
                var result = new PolicyValuec335de8c(m_holder, nativeSettings);
                // Keeps this object alive across the pointer handoff, since only the raw address
                // is used after GetNativePointer.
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

            // A derived PrinterAdvancedSettings also passes this cast.
            var other = obj as PrinterAdvancedSettings;
            if (other == null)
            {
                return false;
            }

            // Both the access rules and the trusted printer list must be equal, and the check
            // stops at the first mismatch.
            if (this.NetworkPrinterAccessRules.Equals(other.NetworkPrinterAccessRules) &&
                this.TrustedNetworkPrinters.Equals(other.TrustedNetworkPrinters))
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
