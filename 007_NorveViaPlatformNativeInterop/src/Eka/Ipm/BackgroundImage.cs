/*
 * Wraps a native background-image struct and exposes its content URI and margins. ContentUri is
 * copied out of native memory on each read, and Equals compares the URI and all four margins.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NativeStructInfo(Id = 252991492)]
    public partial class BackgroundImage : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// These constructors differ only in whether a raw native pointer is given and in who picks
        /// the struct id: the internal ones use this type's own id, and the protected ones take it
        /// from a subclass.
        /// </summary>
        internal BackgroundImage(IStructHolder holder)
            : base(holder, 252991492u)
        {
        }

        internal unsafe BackgroundImage(IStructHolder owner, void* pointer)
            : base(owner, pointer, 252991492u)
        {
        }

        protected unsafe BackgroundImage(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected BackgroundImage(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// A plain cast of GetNativeValue; callers must keep this wrapper alive while they use the
        /// pointer.
        /// </summary>
        internal unsafe global::ipm.BackgroundImage* NativePointer()
        {
            return (global::ipm.BackgroundImage*)GetNativeValue();
        }

        public unsafe string ContentUri
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            BackgroundImage other = obj as BackgroundImage;
            if (other == null)
            {
                return false;
            }
            bool result;
            // The URI compares by ordinal string value, so two images that differ only in letter
            // case are unequal; the margins are checked only when the URIs match.
            if (ContentUri == other.ContentUri && LeftMargin == other.LeftMargin && RightMargin == other.RightMargin && TopMargin == other.TopMargin && BottomMargin == other.BottomMargin)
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
