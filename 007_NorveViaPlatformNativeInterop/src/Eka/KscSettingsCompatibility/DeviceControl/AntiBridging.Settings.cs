/*
 * Wraps a native anti-bridging settings block that lives in an IStructHolder and compares two such
 * wrappers by value. The internal constructors tag the wrapper with 969478710, the same id as the
 * attribute, while the protected ones let a derived type supply its own id. Getters take the raw
 * address from GetNativeValue, build child wrappers on the same holder, and keep this object
 * reachable until that address has been used.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 969478710)]
    public partial class AntiBridgingSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Used when the holder supplies the storage itself, as opposed to the next constructor,
        /// which attaches to an address that already exists.
        /// </summary>
        internal AntiBridgingSettings(IStructHolder holder)
            : base(holder, 969478710)
        {
        }

        internal unsafe AntiBridgingSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 969478710)
        {
        }

        protected unsafe AntiBridgingSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected AntiBridgingSettings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.DeviceControl.AntiBridgingSettings* GetNativePointer()
        {
            return (ksc_settings_compatibility.DeviceControl.AntiBridgingSettings*)GetNativeValue();
        }

        /// <summary>
        /// Each read builds a new PolicyValuea0fc73cf that shares m_holder with this wrapper and
        /// starts from the native settings address.
        /// </summary>
        public unsafe PolicyValuea0fc73cf Enabled
        {
            get
            {
                var nativeSettings = GetNativePointer();
                var result = new PolicyValuea0fc73cf(m_holder, nativeSettings);
                // Keeps this wrapper reachable until after the raw pointer has been handed on, so
                // it cannot be collected mid-call while only the pointer refers to its data.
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

            // A derived wrapper also passes this cast, so comparing against a subclass instance
            // depends only on the four fields below.
            var other = obj as AntiBridgingSettings;
            if (other == null)
            {
                return false;
            }

            // The && chain stops at the first sub-value that differs, so the later getters are not
            // called once a mismatch is found.
            if (this.Enabled.Equals(other.Enabled) &&
                this.EnableTunnelsControl.Equals(other.EnableTunnelsControl) &&
                this.Rules.Equals(other.Rules) &&
                this.Exclusions.Equals(other.Exclusions))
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
