/*
 * Turns a page URL and some extra sent details into a plain-text block of technical information,
 * exposed as Information, and offers a command that only raises a close request flag.
 * SetParameters has to be called before Information holds anything. It runs
 * CollectTechnicalInformation, which reads the OS version and the product name and version, then
 * appends each field through AddInfoField as one "key: value" line. Finally it raises a change
 * notification so bindings pick up the new text.
 */
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Input;

namespace NorveVia.Kis.UI.SafeBanking.Feedback.ViewModel
{
    public class FeedbackTechnicalInformationViewModel : BaseViewModel
    {
        private readonly ProductVersionInfoProvider _productVersionInfo;
        /// <summary>
        /// Wrapped in Lazy so the supplied factory runs only when the first text is collected, and
        /// its result is reused afterwards.
        /// </summary>
        private readonly Lazy<IProductNameProvider> _productNameProvider;
        public string Information { get; private set; }
        public bool IsCloseRequested { get; private set; }

        public ICommand CloseCommand { get; private set; }

        public FeedbackTechnicalInformationViewModel(
            ProductVersionInfoProvider productVersionInfo,
            Func<IProductNameProvider> productNameProvider)
        {
            Guard.ArgumentIsNotNull(productVersionInfo);
            Guard.ArgumentIsNotNull(productNameProvider);
            _productVersionInfo = productVersionInfo;
            _productNameProvider = new Lazy<IProductNameProvider>(productNameProvider);

            CloseCommand = new DelegateCommand(() =>
            {
                // The flag is only ever set to true here; nothing in this class clears it.
                IsCloseRequested = true;
                RaisePropertyChanged(nameof(IsCloseRequested));
            });
        }

        public void SetParameters(string url, AdditionalSentInfo additionalSentInfo)
        {
            Guard.ArgumentIsNotNull(url);
            Guard.ArgumentIsNotNull(additionalSentInfo);

            Information = CollectTechnicalInformation(url, additionalSentInfo);

            RaisePropertyChanged(nameof(Information));
        }

        private string CollectTechnicalInformation(string url, AdditionalSentInfo additionalSentInfo)
        {
            var osVersion = NorveVia.UI.Common.SystemInfo.LocalizedOsVersion.GetOsVersionString()
                .GetStringOrEmpty();

            var productName = _productNameProvider.Value.GetProductName();
            // With a display version of 10.1 and a hotfix of 2.0.14, only the last dot-separated
            // part of the hotfix is kept, giving "10.1 (14)"; a null or empty hotfix leaves just
            // "10.1".
            var productVersion = string.IsNullOrEmpty(_productVersionInfo.ProductHotfix)
                ? _productVersionInfo.ProductDisplayVersion
                : string.Format(CultureInfo.CurrentCulture,
                    "{0} ({1})",
                    _productVersionInfo.ProductDisplayVersion,
                    _productVersionInfo.ProductHotfix.Split('.').Last());

            var information = string.Empty;

            // Fields are appended in this fixed order, so the text always starts with the OS line
            // and ends with the Url line.
            AddInfoField(ref information, "OS Version", osVersion);
            AddInfoField(ref information, "Product Version", productName + " " + productVersion);
            AddInfoField(ref information, "Safe Browser Version", additionalSentInfo.SafeBrowserVersion);
            AddInfoField(ref information, "HTTP Referer", additionalSentInfo.RefererUrl);
            AddInfoField(ref information, "Url", url);

            return information;
        }

        private static void AddInfoField(ref string information, string key, string value)
        {
            Guard.ArgumentIsNotNull(information);
            Guard.ArgumentIsNotNull(key);

            // A null value still yields a line such as "Url: ", and every line, the last included,
            // ends with a newline.
            information += $"{key}: {value ?? string.Empty}\n";
        }
    }
}
