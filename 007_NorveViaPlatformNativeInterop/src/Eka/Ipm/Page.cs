/*
 * Wraps a native page as a CustomizableItem subtype and compares pages by their base part, Show
 * flag, ContentUri and window display settings.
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
    [NativeStructInfo(Id = 420085553)]
    public unsafe partial class Page : global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.CustomizableItem, IUnknownStruct
    {
        internal ipm.Page* NativePointer()
        {
            return ((ipm.Page*)(GetNativeValue()));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }

            // A derived page such as EndOfLicensePage passes this check, which lets its own Equals
            // delegate here.
            var typed = (obj as Page);
            if ((typed == null))
            {
                return false;
            }

            bool result;
            // The base part is checked first; WindowDisplaySettings, compared through its own
            // Equals, is read last and only if everything before it matched.
            if (((base.Equals(typed)
                        && ((Show == typed.Show)
                        && ((ContentUri == typed.ContentUri)
                        && WindowDisplaySettings.Equals(typed.WindowDisplaySettings))))))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Keeps both pages reachable until the last native read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
