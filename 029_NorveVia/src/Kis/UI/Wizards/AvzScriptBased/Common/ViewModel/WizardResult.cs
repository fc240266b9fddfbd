/*
 * Outcome of a wizard run: issues resolved or reverted, or nothing to do.
 */
namespace NorveVia.Kis.UI.Wizards.AvzScriptBased.Common.ViewModel
{
    public enum WizardResult
    {
        Resolved,
        NothingToResolve,
        Reverted,
        NothingToRevert,
    }
}
