/*
 * Carries the product type passed at construction; the setter is private and only the constructor
 * assigns it.
 */
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    public class AlertViewModel : BaseViewModel
    {
        public AlertViewModel(ProductType productType)
        {
            ProductType = productType;
        }

        public ProductType ProductType { get; private set; }

    }
}
