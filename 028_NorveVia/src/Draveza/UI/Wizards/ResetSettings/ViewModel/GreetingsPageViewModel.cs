/*
 * Empty view model for the wizard's greetings page; it adds nothing to BaseViewModel.
 */
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel
{
    public class GreetingsPageViewModel : BaseViewModel
    {
    }
}
