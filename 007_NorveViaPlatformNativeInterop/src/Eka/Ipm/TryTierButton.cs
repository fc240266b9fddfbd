/*
 * Wraps the native TryTierButton struct as a Button subtype; two buttons are equal when their
 * Button parts and TierId match.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Core;
using NorveVia.UI.Framework.Eka.Core.Converters;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NativeStructInfo(Id = 3666058122)]
    public unsafe partial class TryTierButton : Button, IUnknownStruct
    {
        /// <summary>
        /// Reinterprets the wrapped address as the native TryTierButton struct type.
        /// </summary>
        internal ipm.TryTierButton* NativePointer()
        {
            return ((ipm.TryTierButton*)(GetNativeValue()));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }

            var typed = (obj as TryTierButton);
            if ((typed == null))
            {
                return false;
            }

            bool result;
            // Button's Equals runs first, so TierId is read only for buttons that already match as
            // buttons.
            if ((base.Equals(typed)
                        && (TierId == typed.TierId)))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Keeps both wrappers reachable until the native reads are finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
