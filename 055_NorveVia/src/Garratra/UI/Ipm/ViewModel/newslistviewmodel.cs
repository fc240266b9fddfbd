/*
 * Fills the news list from the provider, newest first, and keeps it current while active; it also
 * owns the nested stories list model and forwards activation to it. Activate loads the list before
 * subscribing to the provider's Changed event and hides back navigation on the main window
 * controller; Deactivate reverses each step. Opening an article, whether from a bound item or by
 * content id, goes through one command to the view launcher.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Threading;
using NorveVia.Ksde.UI.Ipm.ViewModel.Stories;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Navigation;
using IActivationAware = NorveVia.UI.Common.IActivationAware;
using NorveVia.UI.Core.Visuals.Services;

namespace NorveVia.Ksde.UI.Ipm.ViewModel
{
    public sealed class NewsListViewModel : BaseViewModel, IActivationAware
    {
        private readonly IpmNewsProvider _ipmNewsProvider;
        private readonly NavigationController _navigationController;
        private readonly VpnProviderModeFacade _vpnProviderModeFacade;

        public NewsListViewModel(StoriesListViewModel storiesViewModel,
                                 IpmNewsProvider ipmNewsProvider,
                                 ViewLauncher viewLauncher,
                                 NavigationControllers navigationControllers,
                                 VpnProviderModeFacade vpnProviderModeFacade,
                                 IBrowserInitializer browserInitializer)
        {
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(navigationControllers, nameof(navigationControllers));
            Guard.ArgumentIsNotNull(browserInitializer, nameof(browserInitializer));

            StoriesViewModel = Guard.EnsureArgumentIsNotNull(storiesViewModel, nameof(storiesViewModel));
            _ipmNewsProvider = Guard.EnsureArgumentIsNotNull(ipmNewsProvider, nameof(ipmNewsProvider));
            _vpnProviderModeFacade = Guard.EnsureArgumentIsNotNull(vpnProviderModeFacade, nameof(vpnProviderModeFacade));

            OpenArticleCommand = new DelegateCommand<GenericNewsItem>(viewLauncher.ShowNewsArticle);

            var navigationController = navigationControllers.GetController("MainWindow");
            Guard.Assert(navigationController.HasValue, "Cant find navigation controller for region", nameof(navigationController.HasValue));
            _navigationController = navigationController.Value;

            // Browser warm-up starts as soon as the model is constructed, before any article is
            // opened.
            browserInitializer.StartWarmup();
        }

        public ObservableCollection<IpmNewsArticle> NewsInfoCollection { get; } = new ObservableCollection<IpmNewsArticle>();
        public StoriesListViewModel StoriesViewModel { get; }
        public DelegateCommand<GenericNewsItem> OpenArticleCommand { get; }
        public GuiVpnProviderMode VpnProvider => _vpnProviderModeFacade.GuiMode;

        public void Activate()
        {
            StoriesViewModel.Activate();
            UpdateList();
            _ipmNewsProvider.Changed += OnArticlesChanged;
            // Back navigation stays hidden only while this list is active; Deactivate sets it back
            // to false.
            _navigationController.HideBackNavigation = true;
        }

        public void Deactivate()
        {
            StoriesViewModel.Deactivate();
            _ipmNewsProvider.Changed -= OnArticlesChanged;
            _navigationController.HideBackNavigation = false;
        }

        public void OpenArticle(string newsContentId)
        {
            Guard.ArgumentIsNotNull(newsContentId, nameof(newsContentId));

            // Searches only the articles currently in the collection, so an id is found only if it
            // was present at the last UpdateList. The match ignores case, and the first hit wins.
            var article = NewsInfoCollection.FirstOrDefault(news => news.ContentId.Equals(newsContentId, StringComparison.OrdinalIgnoreCase))?.NewsItem;

            Guard.IsNotNull(article, $"failed to find article by id = {newsContentId}");

            // This uses the same command the view binds to, so both paths open an article the same
            // way.
            OpenArticleCommand.Execute(article);
        }

        private void OnArticlesChanged(object sender, EventArgs args)
        {
            // The change event triggers a rebuild through InUiAsync rather than editing the
            // collection directly from the handler.
            InUiAsync(UpdateList);
        }

        private void UpdateList()
        {
            // The list is rebuilt from scratch on every call: existing entries are cleared, not
            // merged.
            NewsInfoCollection.Clear();

            // A later CreationDate comes first. OrderByDescending is stable, so items with equal
            // dates keep the provider's order.
            var newsInfoList = _ipmNewsProvider.NewsItems
                                               .Select(IpmNewsArticle.CreateNewsArticle)
                                               .OrderByDescending(item => item.CreationDate);

            NewsInfoCollection.AddRange(newsInfoList);

            RaisePropertyChanged("NewsInfoCollection");
        }
    }
}
