// The message type that RegistrationBalloon's Equals compares and its file does not declare. The native layout
// gives no offsets: inferred, at 8, as the Kart.Balloons RegistrationBalloon of the same name lays out the same
// RegistrationMessageType (ThreatReport/nativeinterop.Fields.ka3.cs).
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.Balloons
{
    public partial class RegistrationBalloon
    {
        public unsafe RegistrationMessageType MessageType
        {
            get { var value = (RegistrationMessageType)(*(uint*)((byte*)GetNativeValue() + 8)); global::System.GC.KeepAlive(this); return value; }
        }
    }
}
