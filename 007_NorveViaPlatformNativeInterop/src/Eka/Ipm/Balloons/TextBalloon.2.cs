/*
 * Wraps a native text balloon. The constructors bind it to a holder and a type id, and Message
 * copies the character buffer at the start of the struct into a managed string. Equals compares
 * Message, IsDefault and ContentId by value.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Core;
using NorveVia.UI.Framework.Eka.Core.Converters;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm.Balloons
{
    [NativeStructInfo(Id = 613331791)]
    public unsafe partial class TextBalloon : EkaStruct, IUnknownStruct
    {
        internal TextBalloon(IStructHolder holder) : 
            base(holder, 613331791)
        {
        }

        /// <summary>
        /// Maps this wrapper onto an existing native instance at pointer; the protected overloads
        /// let a derived type supply its own id.
        /// </summary>
        internal TextBalloon(IStructHolder owner, void* pointer) : 
            base(owner, pointer, 613331791)
        {
        }

        protected TextBalloon(IStructHolder owner, void* pointer, uint id) : 
            base(owner, pointer, id)
        {
        }

        protected TextBalloon(IStructHolder holder, uint id) : 
            base(holder, id)
        {
        }

        internal ipm.balloons.TextBalloon* ToNativePointer()
        {
            return ((ipm.balloons.TextBalloon*)(GetNativeValue()));
        }

        /// <summary>
        /// Message of the Eka.Ipm.Balloons.TextBalloon native class.
        /// </summary>
        public string Message
        {
            get
            {
                // The buffer sits at offset zero, so the struct pointer itself is cast; new string
                // always allocates, so the result does not change if the native buffer is later
                // rewritten.
                string result = new string(Module1.ReadNativeChars(((NativeLayouts.types.NativeCharBuffer*)(GetNativeValue()))));
                // Keeps this wrapper reachable until the character read is done.
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to this Eka type instance.
        /// </summary>
        /// <param name="obj">The object to compare with this instance.</param>
        /// <returns>True if the object is an equal Eka type instance; otherwise false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }

            var typed = (obj as TextBalloon);
            if ((typed == null))
            {
                return false;
            }

            bool result;
            // Message uses string value equality, so two balloons with the same text in different
            // native buffers still match; IsDefault and ContentId are read only if the messages
            // agree.
            if (((Message == typed.Message)
                        && ((IsDefault == typed.IsDefault)
                        && (ContentId == typed.ContentId))))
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
