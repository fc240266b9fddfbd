// The very-old-bases period of the bases validity settings, which its Equals compares and the interface
// settings page binds as a uint beside OldBasesPeriod: a uint policy value like it. The layout is inferred,
// not known: after OldBasesPeriod at offset 0, whose value and two flags take 8 bytes (PolicyValuea211699a).
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
    public partial class AvBasesValidity
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a VeryOldBasesPeriod
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a(m_holder, (byte*)GetNativeValue() + 8);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
