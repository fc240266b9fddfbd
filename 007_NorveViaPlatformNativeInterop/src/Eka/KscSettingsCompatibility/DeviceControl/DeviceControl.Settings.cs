/*
 * Wraps the top-level native device control settings block in a holder-backed object and compares
 * two of them by value. Construction either gets storage from the holder or attaches to a given
 * native address, tagged with 183120647 unless a derived type passes another id. Nested parts such
 * as the anti-bridging, printer, extended Bluetooth and HID settings have their own wrappers, each
 * with its own field-by-field Equals, and this Equals combines their results.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 183120647)]
    public partial class Settings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Holder-allocated form, as opposed to the next constructor, which views memory at a known
        /// address.
        /// </summary>
        internal Settings(IStructHolder holder)
            : base(holder, 183120647)
        {
        }

        internal unsafe Settings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 183120647)
        {
        }

        protected unsafe Settings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected Settings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Reinterprets the untyped address from the base class as the native settings struct, and
        /// does not check it.
        /// </summary>
        internal unsafe ksc_settings_compatibility.DeviceControl.Settings* GetNativePointer()
        {
            return (ksc_settings_compatibility.DeviceControl.Settings*)GetNativeValue();
        }

        /// <summary>
        /// Each get returns a new PolicyValuea0fc73cf bound to m_holder, starting from this block's
        /// address.
        /// </summary>
        public unsafe PolicyValuea0fc73cf Enabled
        {
            get
            {
                var nativeSettings = GetNativePointer();
                var result = new PolicyValuea0fc73cf(m_holder, nativeSettings);
                // Keeps this wrapper from being collected while the raw pointer is in use.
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

            // A null or different-type argument has already made Equals return false before any
            // native memory is read.
            var other = obj as Settings;
            if (other == null)
            {
                return false;
            }

            // Seventeen sub-values are compared in order with their own Equals. The first mismatch
            // ends the chain, so a difference in Enabled skips every later getter. A new field
            // added to the settings has no effect on equality until it is added here.
            if (this.Enabled.Equals(other.Enabled) &&
                this.BusAccessRules.Equals(other.BusAccessRules) &&
                this.DeviceAccessRules.Equals(other.DeviceAccessRules) &&
                this.TrustedDevices.Equals(other.TrustedDevices) &&
                this.WirelessSettings.Equals(other.WirelessSettings) &&
                this.Schedules.Equals(other.Schedules) &&
                this.BlockMsg.Equals(other.BlockMsg) &&
                this.ComplaintAddress.Equals(other.ComplaintAddress) &&
                this.ComplaintSubject.Equals(other.ComplaintSubject) &&
                this.ComplaintMsg.Equals(other.ComplaintMsg) &&
                this.AllowRequestAccess.Equals(other.AllowRequestAccess) &&
                this.FileOperationsMonitoringSettings.Equals(other.FileOperationsMonitoringSettings) &&
                this.AntiBridgingSettings.Equals(other.AntiBridgingSettings) &&
                this.PrinterAdvancedSettings.Equals(other.PrinterAdvancedSettings) &&
                this.ExtendedBluetoothSettings.Equals(other.ExtendedBluetoothSettings) &&
                this.NotifyOnly.Equals(other.NotifyOnly) &&
                this.HidSettings.Equals(other.HidSettings))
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
