// Stand-in constructor (kes): a new native record of this type, which the Kes settings pages build
// before they fill it (the adaptive anomalies settings, their import and export).
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl
{
    public partial class HeuristicGroup
    {
        public HeuristicGroup() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(4190676227u))
        {
        }
    }
}
