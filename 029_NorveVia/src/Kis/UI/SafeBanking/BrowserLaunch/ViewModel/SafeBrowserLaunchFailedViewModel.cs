/*
 * Holds only the product type, set once in the constructor, for binding by the launch-failure
 * window.
 */
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.SafeBanking.BrowserLaunch.ViewModel;

public sealed class SafeBrowserLaunchFailedViewModel : BaseViewModel
{
    public SafeBrowserLaunchFailedViewModel(ProductType productType)
    {
        ProductType = productType;
    }

    public ProductType ProductType { get; private set; }
}
