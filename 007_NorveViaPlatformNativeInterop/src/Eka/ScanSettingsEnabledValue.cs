/*
 * Presents a native optional antimalware ScanSettings slot as an Enabled flag and a Value. The
 * slot pointer is held through a StructHolderFieldReference tied to the parent holder.
 * AsNativePointer fetches the pointer from there before each Module1 call.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka
{
    public class ScanSettingsEnabledValue
    {
        private IStructHolder m_holder;

        internal unsafe ScanSettingsEnabledValue(IStructHolder holder, NativeLayouts.OptionalScanSettings* pointer)
        {
            // Ties the slot to the parent holder, and AsNativePointer always goes back through
            // this reference instead of a stored raw pointer.
            m_holder = new StructHolderFieldReference(holder, pointer);
        }

        internal unsafe void* NativeValue { get { return AsNativePointer(); } }
        /// <summary>
        /// Each get and set calls into Module1 with the slot pointer, and nothing is cached in this
        /// object.
        /// </summary>
        public unsafe bool Enabled { [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { var returnValue = Module1.GetScanSettingsEnabled(AsNativePointer()); GC.KeepAlive(this); return returnValue; } [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set { Module1.SetScanSettingsEnabled(AsNativePointer(), value); GC.KeepAlive(this); } }

        public unsafe NorveVia.Platform.NativeInterop.Eka.Antimalware.ScanSettings Value
        {
            get
            {
                // The ScanSettings wrapper gets m_holder as its holder and the inner address from
                // Module1.GetScanSettingsValue. A new wrapper is created on each read.
                var returnValue = new NorveVia.Platform.NativeInterop.Eka.Antimalware.ScanSettings(m_holder, Module1.GetScanSettingsValue(AsNativePointer()));
                GC.KeepAlive(this);
                return returnValue;
            }
        }

        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var other = obj as ScanSettingsEnabledValue;
            if (other == null)
                return false;
            bool returnValue;
            // The flag is compared first, then the inner ScanSettings by content through
            // System.Object.Equals. A disabled flag does not skip the content comparison.
            if ((Enabled == other.Enabled) && System.Object.Equals(Value, other.Value))
                returnValue = true;
            else
                returnValue = false;
            GC.KeepAlive(this);
            return returnValue;
        }
        private unsafe NativeLayouts.OptionalScanSettings* AsNativePointer() { void* returnValue = m_holder.GetValue(); GC.KeepAlive(this); return (NativeLayouts.OptionalScanSettings*) returnValue; }
    }
}
