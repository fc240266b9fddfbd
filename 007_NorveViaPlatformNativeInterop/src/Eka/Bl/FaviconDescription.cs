/*
 * Wraps a native favicon description. Its MimeType is fetched through a native accessor function
 * instead of being read at a fixed offset. Equality combines MimeType, Size and Url, each read
 * fresh from native memory on every comparison.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>Favicon description</summary>
    [NativeStructInfo(Id = 3901275616)]
    public partial class FaviconDescription : EkaStruct, IUnknownStruct
    {
        internal FaviconDescription(IStructHolder holder) : base(holder, 3901275616U)
        {
        }

        internal unsafe FaviconDescription(IStructHolder owner, void* pointer) : base(owner, pointer, 3901275616U)
        {
        }

        protected unsafe FaviconDescription(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected FaviconDescription(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Typed native address for internal interop; the wrapper must stay reachable while the
        /// pointer is in use.
        /// </summary>
        internal unsafe bl.FaviconDescription* GetNativePointer()
        {
            return (bl.FaviconDescription*)GetNativeValue();
        }

        /// <summary>Image MIME (https://en.wikipedia.org/wiki/MIME#Syntax) type. Actually this optional field is always present.</summary>
        public unsafe string MimeType
        {
            get
            {
                // The native value is handed to NativeFunctions.FaviconDescriptionMimeType as a
                // NativeTextBuffer pointer, and a new managed string is built from the characters
                // it returns, so every get allocates a new string.
                var result = new string(NativeFunctions.FaviconDescriptionMimeType((NativeLayouts.types.NativeTextBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
        }

        // [-V1001]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var it = obj as FaviconDescription;
            if (it == null)
            {
                return false;
            }
            // MimeType and Url use string ==, which is ordinal and treats two nulls as equal,
            // while Size uses its own Equals; evaluation stops at the first mismatch.
            var result = (this.MimeType == it.MimeType && this.Size.Equals(it.Size) && this.Url == it.Url);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
