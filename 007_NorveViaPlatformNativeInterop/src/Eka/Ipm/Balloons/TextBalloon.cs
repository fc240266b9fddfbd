/*
 * Wraps a native text-balloon struct so its message, default flag and content id can be read
 * straight out of native memory. The strings are read through the typed pointer from v() and
 * copied into new managed strings. IsDefault uses a fixed byte offset that must match the native
 * layout, and it is the only writable value. Equals compares the three values field by field.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ipm.Balloons;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm.Balloons
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    using System;
    using System.Runtime.InteropServices;
    using static NorveVia.Platform.NativeInterop.Details.NativeHelpers;

    [NativeStructInfo(Id = 613331791u)]
    public partial class TextBalloon : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Internal constructors use the Id from the attribute; the protected ones let a derived
        /// type pass its own id.
        /// </summary>
        internal TextBalloon(IStructHolder holder)
            : base(holder, 613331791u)
        {
        }
        internal unsafe TextBalloon(IStructHolder owner, void* pointer)
            : base(owner, pointer, 613331791u)
        {
        }
        protected unsafe TextBalloon(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected TextBalloon(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe ipm.balloons.TextBalloon* v()
        {
            return (ipm.balloons.TextBalloon*)m_holder.GetValue();
        }
        public unsafe string Message
        {
            get
            {
                // new string copies the text c_str points at, so the result is independent of
                // later native changes.
                string result = new string(c_str(&v()->message));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe bool IsDefault
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Byte 32 reads as true for any nonzero value, and the setter stores a bool at the
                // same offset.
                bool result = *(byte*)((nint)m_holder.GetValue() + 32) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((nint)m_holder.GetValue() + 32) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe string ContentId
        {
            get
            {
                string result = new string(c_str(&v()->content_id));
                GC.KeepAlive(this);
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
            TextBalloon textBalloon = obj as TextBalloon;
            if (textBalloon == null)
            {
                return false;
            }
            bool result;
            // Message and ContentId compare by string value, and the first mismatch short-circuits
            // to false.
            if (Message == textBalloon.Message && IsDefault == textBalloon.IsDefault && ContentId == textBalloon.ContentId)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
