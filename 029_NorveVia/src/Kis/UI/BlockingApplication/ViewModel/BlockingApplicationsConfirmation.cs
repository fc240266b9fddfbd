using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.BlockingApplication.ViewModel
{
    /// <summary>
    /// Asks the user to close the applications that block an operation; confirming closes them.
    /// </summary>
    public sealed class BlockingApplicationsConfirmation : ConfirmationObject
    {
        public BlockingApplicationsConfirmation(BlockingApplicationsViewModel blockingApplications)
        {
            Guard.ArgumentIsNotNull(blockingApplications, nameof(blockingApplications));
            BlockingApplications = blockingApplications;
        }

        public BlockingApplicationsViewModel BlockingApplications { get; private set; }
    }
}
