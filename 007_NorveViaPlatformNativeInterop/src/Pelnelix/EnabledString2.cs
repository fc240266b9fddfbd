/*
 * Gives managed access to a native enabled-string pair, an on/off flag plus a character buffer,
 * reached through a holder that references a field of a larger struct. Enabled reads and writes
 * the flag through NativeHelpers, while Value copies the text out.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Pelnelix
{
    public class EnabledString2
    {
        /// <summary>
        /// This is set once in the constructor and never replaced, so every access goes through the
        /// same field reference.
        /// </summary>
        private IStructHolder m_holder;

        internal unsafe EnabledString2(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, global::NativeLayouts.NativeEnabledString* pointer)
        {
            // The outer holder and the field pointer are combined into one
            // StructHolderFieldReference, and its GetValue supplies the pointer used by V() and
            // NativeValue.
            m_holder = new StructHolderFieldReference(holder, pointer);
        }

        internal unsafe void* NativeValue
        {
            get {
			var result = m_holder.GetValue();
			global::System.GC.KeepAlive(this);
			return result;
		}
        }

        private unsafe global::NativeLayouts.NativeEnabledString* V()
        {
            void* val = m_holder.GetValue();
            GC.KeepAlive(this);

            return (global::NativeLayouts.NativeEnabledString*)val;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var second = obj as EnabledString2;

            if (second == null)
            {
                return false;
            }

            // The two are equal when both flags match and the texts match ordinally, so "Ab" and
            // "ab" differ.
            var result = Enabled == second.Enabled &&
                         Value == second.Value;

            GC.KeepAlive(this);

            return result;
        }

        public unsafe bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var val = global::NativeHelpers.GetEnabled(V());
                global::System.GC.KeepAlive(this);
                return val;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                global::NativeHelpers.SetEnabled(V(), value);
                global::System.GC.KeepAlive(this);
            }
        }

        public unsafe string Value
        {
            get {
			// Each get copies the native characters into a new string, so a string that has
			// already been returned does not change when the buffer is updated later.
			var val = new string(global::NativeHelpers.ReadNativeChars(global::NativeHelpers.GetValueBuffer(V())));
			global::System.GC.KeepAlive(this);
			return val;
		}
        }
    }
}
