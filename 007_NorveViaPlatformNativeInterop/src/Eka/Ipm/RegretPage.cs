/*
 * Wraps a native regret page as a CustomizableItem subtype; two pages are equal when their base
 * part, Enable flag, Url and ContentUri all match.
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
    [NativeStructInfo(Id = 1830584504)]
    public unsafe partial class RegretPage : Eka.ProductPlatform.Ipm.CustomizableItem, IUnknownStruct
    {
        internal ipm.RegretPage* NativePointer()
        {
            return ((ipm.RegretPage*)(GetNativeValue()));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }

            // Objects of other types, including a plain CustomizableItem, are unequal here.
            var typed = (obj as RegretPage);
            if ((typed == null))
            {
                return false;
            }

            bool result;
            // The comparisons run left to right and stop at the first mismatch, so Url and
            // ContentUri are read only after the base part and Enable agree.
            if (((base.Equals(typed)
                        && (Enable == typed.Enable))
                        && ((Url == typed.Url)
                        && (ContentUri == typed.ContentUri))))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
