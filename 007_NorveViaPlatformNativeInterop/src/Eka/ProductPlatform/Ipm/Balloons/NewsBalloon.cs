/*
 * Wraps a native news balloon with a title, a message, unread news ids and an unread count. Title
 * is copied out of native memory on each read, and Equals compares all four values.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.Balloons
{
    [NativeStructInfo(Id = 3182160328u)]
    public partial class NewsBalloon : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors bind this type's struct id; the protected ones let a derived
        /// type pass its own.
        /// </summary>
        internal NewsBalloon(IStructHolder holder)
            : base(holder, 3182160328u)
        {
        }

        internal unsafe NewsBalloon(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3182160328u)
        {
        }

        protected unsafe NewsBalloon(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected NewsBalloon(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::product_platform.ipm.balloons.NewsBalloon* NativePointer()
        {
            return (global::product_platform.ipm.balloons.NewsBalloon*)GetNativeValue();
        }

        public unsafe string Title
        {
            get
            {
                // The characters are copied before the wrapper can become unreachable, which the
                // KeepAlive below ensures.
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
            NewsBalloon other = obj as NewsBalloon;
            if (other == null)
            {
                return false;
            }
            bool result;
            // UnreadNewsIds uses the == operator of its property type, while the strings compare
            // by ordinal value; UnreadNewsCount is read only when the ids match.
            if (Title == other.Title && Message == other.Message && UnreadNewsIds == other.UnreadNewsIds && UnreadNewsCount == other.UnreadNewsCount)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Both wrappers stay reachable until all four fields have been read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
