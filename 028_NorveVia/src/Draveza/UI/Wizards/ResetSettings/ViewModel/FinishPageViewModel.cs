/*
 * Gives the finish page the shared reset status and a command that opens a forum link in the
 * default browser.
 */
using System.Windows.Input;

using NorveVia.Kis.UI.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel
{
    public sealed class FinishPageViewModel : BaseViewModel
    {
        public FinishPageViewModel(OpenUrlInDefaultBrowser openUrlService, ProductUrlProvider productUrlProvider, ResetSettingsStatusHolder statusHolder)
        {
            Status = Guard.EnsureArgumentIsNotNull(statusHolder, nameof(statusHolder));

            // The link is built from this class's type name and tagged "ResetSettings". Both
            // services are captured here and used only when the command runs.
            OpenForumCommand = new DelegateCommand(() =>
                openUrlService.OpenExternalUrl(productUrlProvider.ForumLink(GetType().Name), "ResetSettings"));
        }

        public ResetSettingsStatusHolder Status { get; }

        public ICommand OpenForumCommand { get; }
    }
}
