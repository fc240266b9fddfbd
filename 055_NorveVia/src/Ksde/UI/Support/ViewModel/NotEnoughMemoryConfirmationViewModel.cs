/*
 * Confirmation dialog model for low disk space, offering a command that opens the disk space help
 * page in the default browser.
 */
using System.Windows.Input;
using NorveVia.Ksde.UI.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.Support.ViewModel
{
    public sealed class NotEnoughMemoryConfirmationViewModel : ConfirmationObject
    {
        public NotEnoughMemoryConfirmationViewModel(ProductUrlProvider productUrlProvider)
        {
            // The help address is read from the provider each time the command runs, not when the
            // view model is built.
            ShowDiskCleanupHelp = new NavigateExternalCommand(
                () => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.HelpSupportToolDiscSpaceRequired));
        }

        public ICommand ShowDiskCleanupHelp { get; }
    }
}
