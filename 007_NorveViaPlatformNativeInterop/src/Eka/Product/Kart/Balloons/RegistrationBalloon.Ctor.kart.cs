// Stand-in constructor (kart): a new native record of this type, which Kart's registration service
// builds before it sets the message type and hands it to the notification dispatcher.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Balloons
{
    public partial class RegistrationBalloon
    {
        public RegistrationBalloon() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(1248303647u))
        {
        }
    }
}
