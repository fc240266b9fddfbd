using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Ipm.IpmNews.ViewModel
{
    /// <summary>
    /// The notification center's news page: the IPM news in the provider's order, reloaded whenever
    /// the provider reports a change while the page is active; an item opens its article.
    /// </summary>
    public sealed class NewsListPageViewModel : BaseViewModel, IActivationAware
    {
        private readonly IpmNewsProvider _newsProvider;

        public NewsListPageViewModel(IpmNewsProvider newsProvider, Lazy<IViewNavigator> viewNavigator)
        {
            Guard.ArgumentIsNotNull(newsProvider);
            Guard.ArgumentIsNotNull(viewNavigator);

            _newsProvider = newsProvider;
            OpenNewsCommand = new DelegateCommand<GenericNewsItem>(news => viewNavigator.Value.ShowNewsItem(news, EmptyPurchaseScenario.Instance));
        }

        public ObservableCollection<GenericNewsItem> News { get; } = new ObservableCollection<GenericNewsItem>();

        public bool HasNews => News.Count > 0;

        public ICommand OpenNewsCommand { get; }

        public void Activate()
        {
            // Filled before subscribing, so a change raised in between only reloads once more.
            UpdateList();
            _newsProvider.Changed += OnNewsChanged;
        }

        public void Deactivate()
        {
            _newsProvider.Changed -= OnNewsChanged;
        }

        private void OnNewsChanged(object sender, EventArgs e)
        {
            // The provider may raise off the UI thread; the bound collection changes on it only.
            InUiAsync(UpdateList);
        }

        private void UpdateList()
        {
            News.Clear();
            foreach (GenericNewsItem news in _newsProvider.NewsItems)
            {
                News.Add(news);
            }

            RaisePropertyChanged(nameof(HasNews));
        }
    }
}
