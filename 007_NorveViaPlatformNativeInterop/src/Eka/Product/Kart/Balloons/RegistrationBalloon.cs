/*
 * Wraps a native balloon struct through a struct holder and gives it value equality based only on
 * MessageType. The internal constructors fix the type id, while the protected ones let a derived
 * type pass its own id to the base.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.Platform.NativeInterop.Details;

#pragma warning disable 169
// ReSharper disable once CheckNamespace
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Balloons
{
    [NativeStructInfo(Id = 1248303647u)]
    public unsafe partial class RegistrationBalloon : EkaStruct, IUnknownStruct
    {
        internal RegistrationBalloon(IStructHolder holder) : base(holder, 1248303647u) { }

        internal RegistrationBalloon(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1248303647u) { }

        protected RegistrationBalloon(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id) { }

        protected RegistrationBalloon(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// The cast does not check the layout, so the holder's pointer must actually refer to this
        /// native struct type.
        /// </summary>
        internal product.kart.balloons.RegistrationBalloon* v()
        {
            return (product.kart.balloons.RegistrationBalloon*)(m_holder.GetValue());
        }
    [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // The as cast also accepts derived types, so an instance of a subclass can compare
            // equal to a base instance.
            var rhs = obj as RegistrationBalloon;
            if (rhs == null) return false;

            var r = MessageType == rhs.MessageType;
            
            // Keeps both wrappers reachable until the comparison has finished.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            
            return r;
        }
    }
}
#pragma warning restore 169
