/*
 * Backs the license tier notification with two commands, a detail flag and a tier value, all set
 * up in the constructor; EnvertExpand flips IsDetailedInfo to show or hide details.
 */
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.MainWindow.ViewModel
{
    public sealed class TryAnotherLicenseTierNotificationViewModel : BaseViewModel
    {
        public TryAnotherLicenseTierNotificationViewModel()
        {
            ContinueCommand = new DelegateCommand(() =>
            {
            });

            EnvertExpand = new DelegateCommand(() =>
            {
                IsDetailedInfo = !IsDetailedInfo;
                // IsDetailedInfo is a plain auto-property with no change notification, so without
                // this explicit raise, bound views would not refresh after the toggle.
                RaisePropertyChanged(nameof(IsDetailedInfo));
            });

            Tier = (SaasTier)1;
        }

        public ICommand ContinueCommand { get; set; }

        public ICommand EnvertExpand { get; set; }

        public bool IsDetailedInfo { get; set; }

        public SaasTier Tier { get; set; }
    }
}
