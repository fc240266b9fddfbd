/*
 * Presents a native optional UrlCategories slot as an Enabled flag and a Value.
 * ProtectionSettings.UrlCategories returns this type. The slot pointer is wrapped with the parent
 * holder in a StructHolderFieldReference and fetched again by AsNativePointer before each Module1
 * call.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka
{
    public class UrlCategoriesEnabledValue
    {
        private IStructHolder m_holder;

        internal unsafe UrlCategoriesEnabledValue(IStructHolder holder, NativeLayouts.OptionalUrlCategories* pointer)
        {
            // Keeps the parent holder together with the slot address, so the inner UrlCategories
            // wrapper built by Value can use this reference as its holder.
            m_holder = new StructHolderFieldReference(holder, pointer);
        }

        internal unsafe void* NativeValue { get { return AsNativePointer(); } }
        /// <summary>
        /// Each get and set goes to Module1 with the slot pointer, so the flag lives only in native
        /// memory.
        /// </summary>
        public unsafe bool Enabled { [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { var returnValue = Module1.GetUrlCategoriesEnabled(AsNativePointer()); GC.KeepAlive(this); return returnValue; } [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set { Module1.SetUrlCategoriesEnabled(AsNativePointer(), value); GC.KeepAlive(this); } }

        public unsafe NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.UrlCategories Value
        {
            get
            {
                // Module1.GetUrlCategoriesValue yields the address of the contained record, which
                // is wrapped anew on each read.
                var returnValue = new NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.UrlCategories(m_holder, Module1.GetUrlCategoriesValue(AsNativePointer()));
                GC.KeepAlive(this);
                return returnValue;
            }
        }

        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var other = obj as UrlCategoriesEnabledValue;
            if (other == null)
                return false;
            bool returnValue;
            // Value is compared through UrlCategories.Equals, which is an ordered,
            // element-by-element match of the category lists. Equal flags with the categories in a
            // different order are unequal.
            if ((Enabled == other.Enabled) && System.Object.Equals(Value, other.Value))
                returnValue = true;
            else
                returnValue = false;
            GC.KeepAlive(this);
            return returnValue;
        }
        /// <summary>
        /// GetValue is asked on every call instead of caching the pointer, so the address always
        /// comes from the holder reference.
        /// </summary>
        private unsafe NativeLayouts.OptionalUrlCategories* AsNativePointer() { void* returnValue = m_holder.GetValue(); GC.KeepAlive(this); return (NativeLayouts.OptionalUrlCategories*) returnValue; }
    }
}
