/*
 * Groups three child view models for advanced web antivirus settings (HTTPS scanning, URL advisor
 * and trusted URLs), all built by injected factories over the same configurable settings value.
 * Activation and deactivation are passed on to all three in a fixed order. Commit reaches only the
 * URL advisor child. The product type is stored exactly as it is passed in.
 */
using System;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.WebAntiVirus.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using WebAv = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.WebAntivirus
{
    public sealed class WebAntivirusAdvancedSettingsViewModel : BaseViewModel, IActivationAware
    {
        public WebAntivirusAdvancedSettingsViewModel(
            IConfigurableValue<WebAv.Settings> settings,
            IDefferedChangesViewModel defferedChangesViewModel,
            Func<IConfigurableValue<WebAv.Settings>, ISettings<WebAv.Settings>, HttpsScanSettingsViewModel> httpScanViewModelFactory,
            Func<IConfigurableValue<WebAv.Settings>, IDefferedChangesViewModel, UrlAdvisorSettingsViewModel> urlAdvisorViewModelFactory,
            Func<IConfigurableValue<WebAv.Settings>, ISettings<WebAv.Settings>, IDefferedChangesViewModel, TrustedUrlSettingsViewModel> trustedUrlViewModelFactory,
            ProductType productType,
            ISettings<WebAv.Settings> settingsMonitor)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));
            Guard.ArgumentIsNotNull(defferedChangesViewModel, nameof(defferedChangesViewModel));
            Guard.ArgumentIsNotNull(httpScanViewModelFactory, nameof(httpScanViewModelFactory));
            Guard.ArgumentIsNotNull(urlAdvisorViewModelFactory, nameof(urlAdvisorViewModelFactory));
            // settingsMonitor has no guard and is passed unchanged to the HTTPS scan and trusted
            // URL factories.
            Guard.ArgumentIsNotNull(trustedUrlViewModelFactory, nameof(trustedUrlViewModelFactory));

            ProductType = productType;
            // Every factory gets the shared settings value. Only the URL advisor and trusted URL
            // children also get the deferred-changes view model, and only the HTTPS scan and
            // trusted URL children get the settings monitor.
            HttpsScan = httpScanViewModelFactory(settings, settingsMonitor);
            UrlAdvisor = urlAdvisorViewModelFactory(settings, defferedChangesViewModel);
            TrustedUrl = trustedUrlViewModelFactory(settings, settingsMonitor, defferedChangesViewModel);
        }
        public HttpsScanSettingsViewModel HttpsScan { get; }
        public UrlAdvisorSettingsViewModel UrlAdvisor { get; }
        public TrustedUrlSettingsViewModel TrustedUrl { get; }
        public ProductType ProductType { get; }

        /// <summary>
        /// Children are activated in the order HTTPS scan, URL advisor, trusted URL, and Deactivate
        /// below follows the same order.
        /// </summary>
        public void Activate()
        {
            HttpsScan.Activate();
            UrlAdvisor.Activate();
            TrustedUrl.Activate();
        }

        public void Deactivate()
        {
            HttpsScan.Deactivate();
            UrlAdvisor.Deactivate();
            TrustedUrl.Deactivate();
        }

        /// <summary>
        /// Only the URL advisor child is committed; this call leaves the HTTPS scan and trusted URL
        /// children alone.
        /// </summary>
        public void Commit()
        {
            UrlAdvisor.Commit();
        }
    }
}
