/*
 * Extends the active-detect alert view model with the detect name, product type, a detect group
 * for display and a help command. The detect group comes from the request, with one case replaced:
 * Slient together with category 1004u is shown as ExploitPrevention. The constructor traces the
 * group it read and the categories, and builds a command that opens a fixed help topic.
 */
using System.Linq;
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.Services;
using NorveVia.UI.Platform.Services.Threats;
using NorveVia.Platform.UI.Shell.Services;
using InfoByPidProvider = NorveVia.UI.Platform.Services.Alerts.Services.InfoByPidProvider;


namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    public class AvsActiveDetectAlertViewModel : ActiveDetectViewModelBase
    {
        public string DetectName => AskObjectAction.DetectName;

        /// <summary>
        /// Hides the base member with a public property that returns the same value.
        /// </summary>
        public new string ObjectName => base.ObjectName;

        public ICommand ShowMoreInfoCommand { get; private set; }

        public ProductType ProductType { get; private set; }

        public DetectGroup DetectGroup { get; }

        public AvsActiveDetectAlertViewModel(
                IParameterizedAlertContext<AskObjectAction> parameterizedAlertContext,
                OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
                IThreatUrlProvider productUrlProvider,
                System.Func<InfoByPidProvider> infoByPidProviderFactory,
                ProductType productType)
            : base(parameterizedAlertContext, openUrlInDefaultBrowser, productUrlProvider, infoByPidProviderFactory)
        {
            ProductType = productType;

            var actualDetectGroup = AskObjectAction.GetDetectGroup();
            // Example: group Slient with categories {1004, 7} becomes ExploitPrevention, and
            // Slient with {7} stays Slient. Any other group is kept whatever its categories are.
            var needOverrideDetectGroup = actualDetectGroup == DetectGroup.Slient
                && AskObjectAction.Categories.Contains(1004u);

            DetectGroup = needOverrideDetectGroup ? DetectGroup.ExploitPrevention : actualDetectGroup;

            // Logs the group as read from the request, not the overridden one, and the categories
            // joined by commas, such as "1004,7".
            AlertTracer.TraceProcessingInformation(
                AskObjectAction,
                "DetectGroup={0}, Categories={1}",
                actualDetectGroup,
                string.Join(",", AskObjectAction.Categories)
            );

            ShowMoreInfoCommand = new NavigateExternalCommand(() =>
            {
                HelpProvider.ShowHelpTopic("240664");
            });
        }
    }
}
