using System.Collections.Generic;
using NorveVia.Kis.UI.BlockingApplication.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention;
using NorveVia.UI.Common.Drawing;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.BlockingApplication.ViewModel
{
    /// <summary>
    /// The applications that block one update or weak-setting fix, as the service lists them when the view model is
    /// built (its callers build one each time they ask the user to close them).
    /// </summary>
    public sealed class BlockingApplicationsViewModel : BaseViewModel
    {
        public BlockingApplicationsViewModel(
            uint productId,
            IBlockingApplicationService blockingApplicationService,
            SafeApplicationIconRetriever safeApplicationIconRetriever,
            IIdentityProvider identityProvider)
        {
            Guard.ArgumentIsNotNull(blockingApplicationService, nameof(blockingApplicationService));
            Guard.ArgumentIsNotNull(safeApplicationIconRetriever, nameof(safeApplicationIconRetriever));
            Guard.ArgumentIsNotNull(identityProvider, nameof(identityProvider));

            ProductId = productId;
            Applications = blockingApplicationService.GetBlockingApplications(productId);
        }

        /// <summary>
        /// The id that scopes the service's calls: the update's product id or the weak setting's rule id.
        /// </summary>
        public uint ProductId { get; }

        public IList<BlockingApplicationInfo> Applications { get; }
    }
}
