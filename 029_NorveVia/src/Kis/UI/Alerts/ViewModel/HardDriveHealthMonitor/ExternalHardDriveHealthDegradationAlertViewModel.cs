using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts;

namespace NorveVia.Kis.UI.Alerts.ViewModel.HardDriveHealthMonitor
{
    /// <summary>
    /// View template for external devices hard drive degradation alerts
    /// </summary>
    public sealed class ExternalHardDriveHealthDegradationAlertViewModel : HardDriveBadHealthAlertViewModel<ExternalHardDriveHealthDegradationAskAction>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="context">context of alert</param>
        /// <param name="viewNavigator">Instance of ViewNavigator</param>
        /// <param name="productType">ProductType provider</param>
        /// <param name="informationCommandFactory">Factory of help article commands</param>
        public ExternalHardDriveHealthDegradationAlertViewModel(IParameterizedAlertContext<ExternalHardDriveHealthDegradationAskAction> context,
            ViewNavigator viewNavigator,
            ProductType productType,
            InformationCommandFactory informationCommandFactory) 
            : base(context, viewNavigator, productType)
        {
            // The base class takes the context, navigator and product type. This class adds only
            // the help link command.
            Guard.ArgumentIsNotNull(informationCommandFactory);
            
            // The help link does not depend on the ask action, so no alert data is passed to the
            // factory.
            ShowMoreInfoCommand = informationCommandFactory.GetHelpHardDriveHealthMonitor_AlertExternalHardDriveHealthDegradationLinkCommand();
        }

        /// <summary>
        /// Opens correspondent help article.
        /// </summary>
        public ICommand ShowMoreInfoCommand { get; }
    }
}
