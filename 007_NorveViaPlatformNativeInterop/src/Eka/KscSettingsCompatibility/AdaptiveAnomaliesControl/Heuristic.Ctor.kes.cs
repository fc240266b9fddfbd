// Stand-in constructor (kes): a new native record of this type, which the Kes settings pages build
// before they fill it (the adaptive anomalies settings and their import).
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl
{
    public partial class Heuristic
    {
        public Heuristic() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(1461938585u))
        {
        }
    }
}
