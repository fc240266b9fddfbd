using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.DownloadSafeKids.ViewModel
{
    /// <summary>
    /// ViewModel для окна комонента загрузки Safe Kids
    /// </summary>
    public sealed class DownloadSafeKidsViewModel
    {
        /// <summary>
        /// Инициализирует экземпляр класса <see cref="DownloadSafeKidsViewModel"/>
        /// </summary>
        /// <param name="executor">Интерфейс работы с центром оповещений</param>
        /// <param name="brinenoPortalRedirector">Перенаправитель пользователя на страницы Портала</param>
        public DownloadSafeKidsViewModel(
            [NotNull] IActionsExecuter executor,
            [NotNull] IBrinenoPortalRedirector brinenoPortalRedirector)
        {
            Guard.ArgumentIsNotNull(brinenoPortalRedirector, null, nameof(brinenoPortalRedirector));
            InstallCommand = new NavigateExternalCommand(() =>
            {
                // The Safe Kids notification is marked read before the page is opened, so it stays
                // read even if opening the page fails.
                executor.MarkAsReadSafeKidsNotConnected();
                brinenoPortalRedirector.OpenDownloadsPage(GetType().Name, true);
            });
        }

        public ICommand InstallCommand { get; }
    }
}
