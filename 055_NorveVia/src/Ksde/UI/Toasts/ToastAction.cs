using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Ksde.UI.Toasts
{
    /// <summary>
    /// A list of events that can happen with balloon and toast notifications.
    /// </summary>
    public enum ToastAction
    {
        /// <summary>
        /// No action
        /// </summary>
        None,

        /// <summary>
        /// Home page of KSDE Support site should be opened 
        /// </summary>
        OpenSupport,

        /// <summary>
        /// Instructions on BRINENO login failure causes should be opened
        /// </summary>
        OpenBrinenoLoginFailedKb,

        /// <summary>
        /// KSDE main window should be opened
        /// </summary>
        OpenMainWindow,
        
        /// <summary>
        /// Product should connect to default region
        /// </summary>
        ConnectToDefaultRegion,

        /// <summary>
        /// License details window should be opened
        /// </summary>
        OpenLicenseInfo,

        /// <summary>
        /// License purchase page should be opened
        /// </summary>
        OpenBuyLink,

        /// <summary>
        /// Connect details page of support should be opened
        /// </summary>
        OpenConnectDetailsLink,

        /// <summary>
        /// License renewal page should be opened
        /// </summary>
        OpenRenewLink,

        /// <summary>
        /// Product support page should be opened
        /// </summary>
        OpenEndOfLifeLink,

        /// <summary>
        /// Knowledge base article describing insecure network notification should be opened.
        /// </summary>
        OpenInsecureNetworkKb,

        /// <summary>
        /// Quick connect to some region.
        /// </summary>
        ConnectToRegion,

        /// <summary>
        /// Daldario login (BRINENO) form should be opened.
        /// </summary>
        OpenBrinenoLoginForm,

        /// <summary>
        /// The notification should be hidden forever.
        /// </summary>
        DisableThisNotification,

        /// <summary>
        /// Forever hidden notifications should be shown again.
        /// </summary>
        ResetHiddenNotifications,

        /// <summary>
        /// IPM News list window should be opened.
        /// </summary>
        OpenNewsList,

        /// <summary>
        /// Show license details 
        /// </summary>
        ShowLicenseView,

        /// <summary>
        /// Article from News List window should be opened.
        /// </summary>
        OpenNewsArticle,

        /// <summary>
        /// Help page should be opened.
        /// </summary>
        OpenHelp,
        
        /// <summary>
        /// Members have no explicit values. Adding one in the middle renumbers every member after
        /// it.
        /// </summary>
        ShowMultideviceConnection,
        
        OpenDnsSettings,
        OpenSettings
    }
}
