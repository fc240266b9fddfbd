/*
 * Wraps a native favicon size struct and maps its first 32-bit field to Width. Equality compares
 * Width and Height. Every access reads or writes native memory through GetNativeValue rather than
 * a managed copy.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>Favicon exact size</summary>
    [NativeStructInfo(Id = 2261553854)]
    public partial class FaviconSize : EkaStruct, IUnknownStruct
    {
        internal FaviconSize(IStructHolder holder) : base(holder, 2261553854U)
        {
        }

        internal unsafe FaviconSize(IStructHolder owner, void* pointer) : base(owner, pointer, 2261553854U)
        {
        }

        protected unsafe FaviconSize(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected FaviconSize(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe bl.FaviconSize* GetNativePointer()
        {
            return (bl.FaviconSize*)GetNativeValue();
        }

        /// <summary>Width of the image in pixels</summary>
        public unsafe uint Width
        {
            get
            {
                // Width is the first four bytes, read as int and then cast to uint, so the bit
                // pattern is preserved: a stored int of -1 reads back as 4294967295.
                uint result = (uint)(*(int*)GetNativeValue());
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(int*)GetNativeValue() = (int)value;
                GC.KeepAlive(this);
            }
        }

        // [-V1001]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var it = obj as FaviconSize;
            if (it == null)
            {
                return false;
            }
            // Two sizes are equal only when both Width and Height match.
            var result = (this.Width == it.Width && this.Height == it.Height);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
