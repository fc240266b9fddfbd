// The other three severities of the notification settings, which SeverityNotifications' Equals compares and
// the notifications page reads beside Critical: event-notification list policies like it. The layout is
// inferred, not known: after Critical at offset 0, one list policy value each (a 16-byte list and its two
// flags, 20 bytes, as the Solveno copy of this record spaces its entries 80 bytes apart for four) in the
// order Equals names them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
    public partial class SeverityNotifications
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue1b6c0bd4 FunctionalFailure
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue1b6c0bd4(m_holder, (byte*)GetNativeValue() + 20);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue1b6c0bd4 Important
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue1b6c0bd4(m_holder, (byte*)GetNativeValue() + 40);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue1b6c0bd4 Informational
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue1b6c0bd4(m_holder, (byte*)GetNativeValue() + 60);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
