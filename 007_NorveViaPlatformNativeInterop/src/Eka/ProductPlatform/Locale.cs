/*
 * Exposes a native locale struct whose text lives in a native text buffer. Text is converted to
 * and from managed strings through the Module1 read and write helpers. Equals compares the text
 * and Customization.
 */
using System;
using System.Runtime.InteropServices;

using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Initializers;
using NorveVia.Platform.NativeInterop.Eka.Utils.TypeConverters;

// Never edit this file. This file was generated automatically.
#nullable enable
#pragma warning disable CA1031
#pragma warning disable CS1591

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    [NativeStructInfo(Id = 3562997489)]
    public partial class Locale : NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors pass the attribute's id; the protected overloads let a
        /// subclass supply its own.
        /// </summary>
        internal Locale(IStructHolder holder) : base(holder, 3562997489)
        {
        }

        internal unsafe Locale(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 3562997489)
        {
        }

        protected unsafe Locale(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected Locale(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Casts the wrapped address to the native product_platform.Locale layout without copying.
        /// </summary>
        internal unsafe product_platform.Locale* ToLocaleNativePointer()
        {
            return (product_platform.Locale*)GetNativeValue();
        }

        public unsafe string LocaleProperty {
            get {
                // Each get copies the characters that Module1.ReadNativeTextChars returns into a
                // new managed string. A string already returned therefore does not change if the
                // buffer changes later.
                var result = new string(Module1.ReadNativeTextChars((NativeLayouts.types.NativeTextBuffer*)GetNativeValue())); System.GC.KeepAlive(this); return result;
            }
            // Hands the managed value and the buffer address to Module1.WriteNativeText, which
            // decides how the text is stored.
            set { Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)GetNativeValue(), value); System.GC.KeepAlive(this); }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as Locale;
            if (other == null)
            {
                return false;
            }

            // String == compares by ordinal character value, so texts that differ only in letter
            // case are unequal.
            var result = LocaleProperty == other.LocaleProperty && Customization == other.Customization;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
