/*
 * Wizard contract for this flow; its only member is Cancel.
 */
namespace NorveVia.Kis.UI.IncompatibleSoftware.ViewModel;

public interface IWizardViewModel
{
    void Cancel();
}
