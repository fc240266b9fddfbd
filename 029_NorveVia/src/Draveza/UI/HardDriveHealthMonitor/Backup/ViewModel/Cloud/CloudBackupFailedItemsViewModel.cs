/*
 * Builds the failed-items list once, in the constructor: it takes the failed item ids from the
 * controller's statistics, fetches their data, and wraps each entry as a FailedItem for binding.
 */
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.ViewModel.Cloud
{
    public sealed class CloudBackupFailedItemsViewModel : BaseViewModel
    {
        #region Properties

        /// <summary>
        /// Parameter name reported by the guard when the controller argument is null.
        /// </summary>
        public const string Controller = "controller";

        #endregion Properties

        public CloudBackupFailedItemsViewModel(IBackupTaskController controller)
        {
            Guard.ArgumentIsNotNull(controller, null, Controller);

            var failedItemsIds = controller.GetStatistics().FailedItems;
            // A size with no value becomes 0 through GetValueOrDefault, so such items still appear
            // in the list.
            FailedItems = new ObservableCollection<FailedItem>(
                controller
                    .GetFailedItemsData(failedItemsIds)
                    .Select(fi => new FailedItem(fi.Path, fi.Size.GetValueOrDefault())));
        }

        public ObservableCollection<FailedItem> FailedItems { get; }
    }
}
