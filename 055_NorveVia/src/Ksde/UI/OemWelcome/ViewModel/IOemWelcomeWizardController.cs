/*
 * Switches the OEM welcome wizard to the page named by an OemWelcomePageType value.
 */
namespace NorveVia.Ksde.UI.OemWelcome.ViewModel
{
    public interface IOemWelcomeWizardController
    {
        void ShowPage(OemWelcomePageType pageType);
    }
}
