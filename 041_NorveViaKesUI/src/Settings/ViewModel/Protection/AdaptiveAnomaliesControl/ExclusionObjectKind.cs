/*
 * Which side an exclusion matches: source or target, and process or object.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.AdaptiveAnomaliesControl
{
    public enum ExclusionObjectKind {
        SourceProcess,
        SourceObject,
        TargetProcess,
        TargetObject,
    };
}
