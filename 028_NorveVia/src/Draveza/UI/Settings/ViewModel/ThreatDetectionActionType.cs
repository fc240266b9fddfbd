/*
 * Lists ten threat detection actions numbered 0 to 9; PromptForActionWhenScanIsComplete is 0, the
 * default of an unset field.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel
{
    public enum ThreatDetectionActionType
    {
        PromptForActionWhenScanIsComplete,
        SelectActionAutomatically,
        PromptForAction,
        Block,
        Allow,
        Disinfect,
        Delete,
        DisinfectDeleteIfFailes,
        DisinfectBlockIfFailes,
        Report
    }
}
