/*
 * Presents a native optional UrlMasksList slot as an Enabled flag and a Value. The slot pointer is
 * stored with the parent holder in a StructHolderFieldReference and re-fetched by AsNativePointer
 * before each Module1 call.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka
{
    public class UrlMasksListEnabledValue
    {
        private IStructHolder m_holder;

        /// <summary>
        /// The raw slot pointer is not kept on its own. It is paired with the parent holder, and
        /// every later access goes back through that pairing.
        /// </summary>
        internal unsafe UrlMasksListEnabledValue(IStructHolder holder, NativeLayouts.OptionalUrlMasksList* pointer)
        {
            m_holder = new StructHolderFieldReference(holder, pointer);
        }

        internal unsafe void* NativeValue { get { return AsNativePointer(); } }
        /// <summary>
        /// The getter and setter call Module1 with the slot pointer each time, and no copy of the
        /// flag is held here.
        /// </summary>
        public unsafe bool Enabled { [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { var returnValue = Module1.GetUrlMasksListEnabled(AsNativePointer()); GC.KeepAlive(this); return returnValue; } [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set { Module1.SetUrlMasksListEnabled(AsNativePointer(), value); GC.KeepAlive(this); } }

        public unsafe NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.UrlMasksList Value
        {
            get
            {
                // Module1.GetUrlMasksListValue locates the contained list record. The new
                // UrlMasksList wrapper gets m_holder as its holder.
                var returnValue = new NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.UrlMasksList(m_holder, Module1.GetUrlMasksListValue(AsNativePointer()));
                GC.KeepAlive(this);
                return returnValue;
            }
        }

        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var other = obj as UrlMasksListEnabledValue;
            if (other == null)
                return false;
            bool returnValue;
            // Flags first, then the mask lists in order through UrlMasksList.Equals. Two disabled
            // slots are equal only if their lists also match.
            if ((Enabled == other.Enabled) && System.Object.Equals(Value, other.Value))
                returnValue = true;
            else
                returnValue = false;
            GC.KeepAlive(this);
            return returnValue;
        }
        /// <summary>
        /// Re-reads the address from m_holder on every call.
        /// </summary>
        private unsafe NativeLayouts.OptionalUrlMasksList* AsNativePointer() { void* returnValue = m_holder.GetValue(); GC.KeepAlive(this); return (NativeLayouts.OptionalUrlMasksList*) returnValue; }
    }
}
