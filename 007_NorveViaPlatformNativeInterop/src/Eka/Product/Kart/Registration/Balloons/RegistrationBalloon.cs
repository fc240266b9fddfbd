/*
 * Wraps a native registration balloon struct and gives it value equality based on MessageType
 * alone, read through the pointer from GetNativeValue.
 */
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.Balloons
{
    [NativeStructInfo(Id = 2027162295u)]
    public partial class RegistrationBalloon : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Passes the attribute's id to EkaStruct; the protected overloads let a derived type
        /// supply a different id.
        /// </summary>
        internal RegistrationBalloon(IStructHolder holder)
            : base(holder, 2027162295u)
        {
        }

        internal unsafe RegistrationBalloon(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2027162295u)
        {
        }

        protected unsafe RegistrationBalloon(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected RegistrationBalloon(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe product.kart.registration.balloons.RegistrationBalloon* v()
        {
            return (product.kart.registration.balloons.RegistrationBalloon*)GetNativeValue();
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            bool num;
            if (!(obj is RegistrationBalloon registrationBalloon))
            {
                return false;
            }
            // No other field affects the result, so two balloons over different native structs
            // with the same MessageType compare equal.
            if (MessageType == registrationBalloon.MessageType)
            {
                num = true;
            }
            else
            {
                num = false;
            }
            // Keeps both wrappers reachable until MessageType has been read from each native
            // struct.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return num;
        }
    }
}
