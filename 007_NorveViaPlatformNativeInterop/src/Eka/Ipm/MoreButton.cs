/*
 * Wraps the native MoreButton struct as a Button subtype and defines equality as Button's equality
 * plus a matching Color.
 */
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.Core;
using NorveVia.UI.Framework.Eka.Core.Converters;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NativeStructInfo(Id = 4056142284)]
    public unsafe partial class MoreButton : Button, IUnknownStruct
    {
        /// <summary>
        /// Reinterprets the wrapped address as the native MoreButton struct type; the cast does no
        /// checking.
        /// </summary>
        internal ipm.MoreButton* NativePointer()
        {
            return ((ipm.MoreButton*)(GetNativeValue()));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }

            var typed = (obj as MoreButton);
            if ((typed == null))
            {
                return false;
            }

            bool result;
            // Button's Equals runs first; Color is read from native memory only if the button
            // parts already match.
            if ((base.Equals(typed)
                        && (Color == typed.Color)))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Keeps both wrappers alive through the reads.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
