// Stand-in constructor (kes): a new native record of this type, which the Kes settings pages build
// before they fill it (the heuristic exclusions serializer).
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl
{
    public partial class HeuristicExclusion
    {
        public HeuristicExclusion() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(3377249908u))
        {
        }
    }
}
