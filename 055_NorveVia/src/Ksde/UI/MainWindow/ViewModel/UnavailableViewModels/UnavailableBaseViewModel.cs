using System.Windows.Input;
using NorveVia.Ksde.UI.MainWindow.Services;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel.UnavailableViewModels
{
    /// <summary>
    /// Базовая модель представления для страниц недоступности.
    /// </summary>
    public abstract class UnavailableBaseViewModel : BaseViewModel, IActivationAware, IMainWindowActivationButtonStateAware
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        protected UnavailableBaseViewModel(
            ProductVersionProvider productVersionProvider,
            ProductUrlProvider productUrlProvider,
            ViewLauncher viewLauncher)
        {
            // These two are only checked. They are used once here or captured in the command and
            // are not stored.
            productVersionProvider.ArgumentIsNotNull(nameof(productVersionProvider));
            productUrlProvider.ArgumentIsNotNull(nameof(productUrlProvider));
            ViewLauncher = viewLauncher.EnsureArgumentIsNotNull(nameof(viewLauncher));

            // The version is read once at construction and does not update while the page lives.
            HotfixProductVersion = productVersionProvider.GetHotfixProductVersion();
            // The article address is resolved when the command runs, not at construction.
            GoToArticleCommand = new NavigateExternalCommand(
                () => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.UnavailableProvidersArticle()));
        }

        /// <summary>
        /// Команда перехода на статью базы знаний.
        /// </summary>
        public ICommand GoToArticleCommand { get; private set; }

        /// <summary>
        /// Версия hotfix продукта
        /// </summary>
        public string HotfixProductVersion { get; }

        /// <summary>
        /// Значение IsActivationButtonVisible не меняется.
        /// </summary> 
        public bool IsActivationButtonVisible => false;

        /// <summary>
        /// Сервис открытия окон
        /// </summary>
        protected ViewLauncher ViewLauncher { get; }

        /// <summary>
        /// Пытается перейти с текущей страницы
        /// </summary>
        protected virtual void TryNavigateFrom()
        {
            Tracer.TraceInformation("Try navigate from this page.");

            ViewLauncher.ShowMainWindow();
        }

        /// <inheritdoc />
        public abstract void Activate();

        /// <inheritdoc />
        public abstract void Deactivate();
    }
}
