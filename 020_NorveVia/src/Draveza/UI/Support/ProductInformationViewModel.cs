/*
 * View model for the support page's product information. Initialize loads the data once through
 * IProductInformation. A timer with a one-minute period reloads it only between Activate and
 * Deactivate. Each successful load copies the fields over and raises change notification for all
 * properties. Activate and Deactivate also add and remove the subscriptions to product-state and
 * challenge-response changes, which re-announce the update and challenge flags. The derived Has…
 * properties treat blank strings and a default DateTime as absent.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Properties;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Encryption;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Platform;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Support
{
    public class ProductInformationViewModel : BaseViewModel, IActivationAware
    {
        private readonly IProductInformation _productInformation;
        private readonly ChallengeResponseServiceProxy _challengeResponseService;
        private readonly ProductStatesProvider _productStatesProvider;
        private readonly ITimer _productInformationReloadTask;

        public string ProductHotfix { get; } = string.Empty;

        protected ComponentTracer Tracer { get; } = ComponentTracer.Get("Support");

        public ProductInformationViewModel(
            IProductInformation productInformation,
            ProductEnvironment productEnvironment,
            ShellNavigationController navigator,
            ProductStatesProvider productStatesProvider,
            IRebrandingParameters rebrandingParameters,
            ChallengeResponseServiceProxy challengeResponseService)
        {
            // productEnvironment and rebrandingParameters are read only inside this constructor;
            // navigator is kept only by the two command lambdas.
            Guard.ArgumentIsNotNull(productEnvironment, nameof(productEnvironment));
            Guard.ArgumentIsNotNull(navigator, nameof(navigator));
            Guard.ArgumentIsNotNull(rebrandingParameters, nameof(rebrandingParameters));

            this._productInformation = Guard.EnsureArgumentIsNotNull(productInformation, nameof(productInformation));
            this._productStatesProvider = Guard.EnsureArgumentIsNotNull(productStatesProvider, nameof(productStatesProvider));
            this._challengeResponseService = Guard.EnsureArgumentIsNotNull(challengeResponseService, nameof(challengeResponseService));

            this.ShowPatchUpdatesCommand = new DelegateCommand(() =>
                                                               navigator.ShowPatchUpdates());

            this.ShowChallengeResponses = new DelegateCommand(() =>
                                                              navigator.ShowChallengeResponseWindow());

            // Initial value from the environment; every successful load replaces it with
            // information.ApplicationVersion.
            this.ApplicationVersion = productEnvironment.ProductDisplayVersion;

            // The timer is only created here. Activate starts it and Deactivate stops it, and
            // LoadInformation runs on each tick.
            this._productInformationReloadTask = TimerFactory.CreateOnTp(this.LoadInformation, TimeSpan.FromMinutes(1));

            // Fixed at construction by the rebranding setting; ShouldShowServerName also needs a
            // non-blank ServerName.
            this.CanShowServerName = !rebrandingParameters.ShouldHideKscServerName;
        }

        public ICommand ShowPatchUpdatesCommand { get; }

        public ICommand ShowChallengeResponses { get; }

        public bool HasServerName => !String.IsNullOrWhiteSpace(this.ServerName);

        /// <summary>
        /// A DateTime left at default(DateTime) counts as "no sync date", and BasesRelease below
        /// follows the same rule.
        /// </summary>
        public bool HasDateSynced => this.DateSync != default(DateTime);

        public bool HasBasesRelease => this.BasesRelease != default(DateTime);

        public bool HasPolicy => !String.IsNullOrWhiteSpace(this.PolicyName);

        public bool HasProfilesList => !String.IsNullOrWhiteSpace(this.ProfilesList);

        public bool HasHostFullPath => !String.IsNullOrWhiteSpace(this.HostFullPath);

        /// <summary>
        /// True if either the host path or the profiles list is non-blank, so the section shows
        /// when at least one has content.
        /// </summary>
        public bool HasHostFullPathOrProfilesList => this.HasHostFullPath || this.HasProfilesList;

        public bool HasLinksDescription => !String.IsNullOrWhiteSpace(this.LinksDescription);

        public bool HasLongLinksDescription { get; set; }

        public bool IsShowDefaultLinks { get; set; }

        public bool IsFdeEncryptionActive { get; set; }

        public string HostFullPath { get; set; }

        public string ProfilesList { get; set; }

        public DateTime PolicyTimestamp { get; set; }

        public string ServerName { get; set; }

        public string PolicyName { get; set; }

        public DateTime DateSync { get; set; }

        public DateTime BasesRelease { get; set; }

        public bool IsOsVersionDetected { get; private set; }

        public string OsVersion { get; private set; }

        public ProductType ProductType { get; private set; }

        public string ApplicationVersion { get; private set; }

        public bool CanShowServerName { get; }

        public bool IsAnyProductHotfix { get; }

        public string LinksDescription { get; set; }

        public bool ShouldShowServerName => this.CanShowServerName && this.HasServerName;

        /// <summary>
        /// Read live from the service; bindings learn of changes through
        /// OnChallengeResponseServiceStateChanged only while the view model is active.
        /// </summary>
        public bool HasChallengeResponses => this._challengeResponseService.HasActiveChallengeResponses;

        /// <summary>
        /// True when either the normal or the critical update-confirmation state is set.
        /// </summary>
        public bool HasPatchUpdatesNotifications =>
             this._productStatesProvider.IsProductStateSet(ProductState.UpdateNeedConfirmation)
             || this._productStatesProvider.IsProductStateSet(ProductState.CriticalUpdateNeedConfirmation);

        /// <summary>
        /// Example: with only CriticalUpdateNeedConfirmation set, both flags are true; with only
        /// UpdateNeedConfirmation set, HasPatchUpdatesNotifications is true and this is false.
        /// </summary>
        public bool IsCriticalUpdateNeedConfirmation =>
            this.HasPatchUpdatesNotifications
            && this._productStatesProvider.IsProductStateSet(ProductState.CriticalUpdateNeedConfirmation);

        /// <summary>
        /// Subscribing and starting the timer here, then undoing both in Deactivate, keeps the view
        /// model from getting events or reloading while inactive.
        /// </summary>
        public virtual void Activate()
        {
            this._productStatesProvider.ProductStateChanged += this.OnProductStateChanged;
            this._challengeResponseService.StateChanged += this.OnChallengeResponseServiceStateChanged;
            this._productInformationReloadTask.Start();
        }

        public virtual void Deactivate()
        {
            this._productStatesProvider.ProductStateChanged -= this.OnProductStateChanged;
            this._challengeResponseService.StateChanged -= this.OnChallengeResponseServiceStateChanged;
            this._productInformationReloadTask.Stop();
        }

        /// <summary>
        /// Loads once right away; the periodic reloads start only after Activate.
        /// </summary>
        public void Initialize()
        {
            this.LoadInformation();
        }

        private void LoadInformation()
        {
            ProductInformation information = new ProductInformation();

            // The data arrives through the ref parameter. Only sOk applies it; any other result
            // keeps the previous values and only traces.
            var result = this._productInformation.Get(ref information);
            if (result == NorveVia.Platform.NativeInterop.Eka.ResultCode.sOk)
            {
                this.SetProductInformation(information);
            }
            else
            {
                this.Tracer.TraceInformation("Could not retrieve product information");
            }
        }

        private void SetProductInformation(ProductInformation information)
        {
            // Every successful load sets IsOsVersionDetected to true and ProductType to Client,
            // whatever the loaded data says.
            this.IsOsVersionDetected = true;
            this.OsVersion = information.OsVersion;
            this.ProductType = ProductType.Client;
            this.ApplicationVersion = information.ApplicationVersion;
            // BasesRelease goes through ToLocalTimeSafe and PolicyTimestamp through ToLocalTime,
            // while DateSync is copied unchanged.
            this.BasesRelease = information.BasesRelease.ToLocalTimeSafe();
            this.DateSync = information.DateSync;
            this.PolicyName = information.PolicyName;
            this.ServerName = information.ServerName;
            this.PolicyTimestamp = information.PolicyTimestamp.ToLocalTime();
            this.ProfilesList = information.ProfilesList;
            this.HostFullPath = information.HostFullPath;

            this.Tracer.TraceInformation($"{nameof(this.PolicyName)}: {this.PolicyName}");

            // A single all-properties notification also refreshes the derived Has… flags that
            // depend on the fields just set.
            this.RaiseAllPropertiesChanged();
        }

        private void OnProductStateChanged(object sender, EventArgs e)
        {
            // Both flags read product states, so both are re-announced on every state change.
            this.RaisePropertyChanged(nameof(this.HasPatchUpdatesNotifications));
            this.RaisePropertyChanged(nameof(this.IsCriticalUpdateNeedConfirmation));
        }

        private void OnChallengeResponseServiceStateChanged()
            => this.RaisePropertyChanged(nameof(this.HasChallengeResponses));
    }
}
