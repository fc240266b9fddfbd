/*
 * Alert view model for an active detection that exposes a possibly remapped detect group and,
 * depending on product type, a help command for this alert. Both are fixed in the constructor. The
 * group is derived once from the action and its categories and then traced. The command is chosen
 * by product type and may be null.
 */
using NorveVia.UI.Platform.Services;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.Logging;
using NorveVia.UI.Platform.Services.Alerts.Services;
using NorveVia.UI.Platform.Services.Alerts.Services.TracingAction;
using System;
using System.Windows.Input;
using NorveVia.UI.Platform.Services.Threats;
using NorveVia.UI.Framework.Guards;
using System.Linq;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;

namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    public class SwActiveDetectAlertViewModel : ActiveDetectViewModelBase
    {
        public SwActiveDetectAlertViewModel(
            IParameterizedAlertContext<AskObjectAction> parameterizedAlertContext,
            OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
            IThreatUrlProvider productUrlProvider,
            ProductType productType,
            Func<InfoByPidProvider> infoByPidProviderFactory,
            InformationCommandFactory informationCommandFactory) 
            : base(parameterizedAlertContext, openUrlInDefaultBrowser, productUrlProvider, infoByPidProviderFactory)
        {
            // These guards run after the base constructor has already received the same arguments.
            Guard.ArgumentIsNotNull(infoByPidProviderFactory);
            Guard.ArgumentIsNotNull(productUrlProvider);
            Guard.ArgumentIsNotNull(informationCommandFactory);

            // Kept in dg so the trace below shows the group as the action reported it, before
            // remapping.
            DetectGroup dg = AskObjectAction.GetDetectGroup();
            // Monitoring stays Monitoring, Riskware with category 1004 becomes Monitoring, and
            // Riskware without it stays Riskware. Any other group passes through unchanged.
            DetectGroup = (dg == DetectGroup.Monitoring ||
                           (dg == DetectGroup.Riskware && AskObjectAction.Categories.Contains(1004u)))
                ? DetectGroup.Monitoring
                : dg;

            // Logs the unmapped group and the categories joined by commas; categories 3 and 1004
            // appear as "3,1004".
            AlertTracer.TraceProcessingInformation(AskObjectAction, "DetectGroup={0}, Categories={1}", dg,  string.Join(",", AskObjectAction.Categories));

            // Where IsKes() is true for the product type, no help command is provided, so a view
            // bound to ShowMoreInfoCommand gets null.
            if (productType.IsKes())
            {
                ShowMoreInfoCommand = null;
            }
            else
            {
                // Other product types get this alert's help link, which takes no action and is
                // traced without alert context.
                ShowMoreInfoCommand = informationCommandFactory.GetHelpSwActiveDetectAlertLinkCommand();
            }
        }

        public DetectGroup DetectGroup { get; }
        /// <summary>
        /// Set only in the constructor and may be null.
        /// </summary>
        public ICommand ShowMoreInfoCommand { get; private set; }
    }
}
