/*
 * Wraps a native end-of-license page as a Page subtype. Its only added behaviour is the type check
 * in Equals; the content comparison is left entirely to Page.Equals.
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
    [NativeStructInfo(Id = 4133404233)]
    public unsafe class EndOfLicensePage : Page, IUnknownStruct
    {
        /// <summary>
        /// Only binds to existing native memory, tagging it with this type's own id rather than
        /// Page's.
        /// </summary>
        internal EndOfLicensePage(IStructHolder owner, void* pointer) : base(owner, pointer, 4133404233u) {}

        internal ipm.EndOfLicensePage* NativePointer()
        {
            return ((ipm.EndOfLicensePage*)(GetNativeValue()));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }

            var typed = (obj as EndOfLicensePage);
            if ((typed == null))
            {
                return false;
            }

            bool result;
            // base.Equals calls Page.Equals directly, which compares the base part, Show,
            // ContentUri and WindowDisplaySettings.
            if (base.Equals(typed))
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
