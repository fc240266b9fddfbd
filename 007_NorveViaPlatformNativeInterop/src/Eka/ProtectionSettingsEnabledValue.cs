/*
 * Presents a native optional ProtectionSettings slot as a flag plus a value. The constructor wraps
 * the parent holder and the slot pointer in a StructHolderFieldReference, and each access re-reads
 * the pointer through AsNativePointer. Enabled and Value go through Module1 helpers, which read or
 * write the flag and locate the contained settings.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka
{
    public class ProtectionSettingsEnabledValue
    {
        /// <summary>
        /// Refers to the slot inside its parent's holder. Value passes it on as the holder of the
        /// inner ProtectionSettings wrapper.
        /// </summary>
        private IStructHolder m_holder;

        internal unsafe ProtectionSettingsEnabledValue(IStructHolder holder, NativeLayouts.OptionalProtectionSettings* pointer)
        {
            m_holder = new StructHolderFieldReference(holder, pointer);
        }

        internal unsafe void* NativeValue { get { return AsNativePointer(); } }
        /// <summary>
        /// The flag is read and written through Module1 on each access, and nothing is cached in
        /// this object.
        /// </summary>
        public unsafe bool Enabled { [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { var returnValue = Module1.GetProtectionSettingsEnabled(AsNativePointer()); GC.KeepAlive(this); return returnValue; } [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set { Module1.SetProtectionSettingsEnabled(AsNativePointer(), value); GC.KeepAlive(this); } }

        public unsafe NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.ProtectionSettings Value
        {
            get
            {
                // Module1.GetProtectionSettingsValue supplies the address of the contained
                // settings, which is wrapped anew on each read.
                var returnValue = new NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.ProtectionSettings(m_holder, Module1.GetProtectionSettingsValue(AsNativePointer()));
                GC.KeepAlive(this);
                return returnValue;
            }
        }

        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var other = obj as ProtectionSettingsEnabledValue;
            if (other == null)
                return false;
            bool returnValue;
            // Enabled is checked first. When both flags match, Value is still compared, so two
            // disabled slots with different inner settings are unequal.
            if ((Enabled == other.Enabled) && System.Object.Equals(Value, other.Value))
                returnValue = true;
            else
                returnValue = false;
            GC.KeepAlive(this);
            return returnValue;
        }
        private unsafe NativeLayouts.OptionalProtectionSettings* AsNativePointer() { void* returnValue = m_holder.GetValue(); GC.KeepAlive(this); return (NativeLayouts.OptionalProtectionSettings*) returnValue; }
    }
}
