// The favicon description's fields that FaviconDescription.cs reads but does not declare (Size, Url)
// and the text read its MimeType getter calls. The layout follows AssignFaviconDescription
// (Module1.UiCallbackBridges.cs): the MIME type text at 0, a 12-byte field at 32, the URL text at 44. The 12-byte
// field is taken as the optional size: a presence word, then the FaviconSize record (Width, Height).
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class FaviconDescription
    {
        /// <summary>Icon size, when the page gives one.</summary>
        public unsafe Option<FaviconSize> Size
        {
            get
            {
                var sizeField = (byte*)GetNativeValue() + 32;
                var result = *(uint*)sizeField == 0
                    ? Option.None<FaviconSize>()
                    : Option.Some(new FaviconSize(m_holder, sizeField + 4));
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>Address the icon is downloaded from.</summary>
        public unsafe string Url
        {
            get
            {
                var result = new string(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 44)));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    /// <summary>
    /// The native text reads of the favicon records.
    /// </summary>
    internal static class NativeFunctions
    {
        internal static unsafe char* FaviconDescriptionMimeType(NativeLayouts.types.NativeTextBuffer* text) => Module1.ReadNativeText(text);
    }
}
