/*
 * Interaction object offering to add a URL back to the list. It copies the address for binding and
 * builds a command that passes the saved address, start action and comment to the URL controller,
 * then marks the interaction handled.
 */
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.Kis.UI.SafeBanking.UrlList.Model;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.SafeBanking.UrlList.ViewModel.Notifications
{
    public sealed class RestoreUrlConfirmation : InteractionObject
    {
        public RestoreUrlConfirmation(UrlInfo urlInfo, [NotNull] ISafeBankingUrlsController safeBankingUrlsController)
        {
            Guard.ArgumentIsNotNull(urlInfo, null, nameof(urlInfo));
            Guard.ArgumentIsNotNull(safeBankingUrlsController, null, nameof(safeBankingUrlsController));

            Url = urlInfo.Url;

            RestoreUrlCommand = new DelegateCommand(() =>
            {
                safeBankingUrlsController.AddUrl(urlInfo.Url, urlInfo.StartAction, urlInfo.Comment);

                // Handle runs only after AddUrl returns, so if AddUrl throws, the interaction
                // stays unhandled.
                Handle();
            });
        }

        /// <summary>
        /// Gets url to restore.
        /// </summary>
        public string Url { get; }

        public ICommand RestoreUrlCommand { get; }
    }
}
