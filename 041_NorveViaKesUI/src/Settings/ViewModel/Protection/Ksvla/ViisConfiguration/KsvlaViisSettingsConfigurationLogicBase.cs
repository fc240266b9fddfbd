/*
 * Drives a step-by-step, callback-based setup of the VIIS connection over the KSVLA settings, and
 * exposes each step through property change notifications. StartConfiguration runs only from the
 * subclass's initial state. The subclass then validates the address and calls
 * StartConnectionAsync, which may confirm the SVM discovery method, then fetches and checks the
 * server's certificate chain, handles an untrusted certificate and obtains domain or admin
 * credentials. Every step that needs the user goes through TConfigurator callbacks, which either
 * resume or cancel the flow. The results are written into Settings and applied as one aggregate
 * batch, and the SettingsSaved event later reports success and resets the state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Kes.UI.Settings.Extensions;
using NorveVia.Kes.UI.Settings.ViewModel.Common;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla.Dialogs;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.NetworkAddress;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla.ViisConfiguration
{
    public abstract class KsvlaViisSettingsConfigurationLogicBase<TConfigurator> : CompatibilityLayerSettingsViewModel<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA.Settings>
        where TConfigurator : IKsvlaViisSettingsConfigurator
    {
        /// <summary>
        /// Current step of the flow; it is compared with InitialState to decide whether a new run
        /// may start, and ResetConfiguration returns it there.
        /// </summary>
        private KsvlaViisSettingsConfigurationState _currentState;
        /// <summary>
        /// Connection settings built when the chain check returns; reused if the user trusts an
        /// untrusted certificate, and cleared on reset.
        /// </summary>
        private ClientSettings _clientSettings;
        /// <summary>
        /// Caller's callback from StartConfiguration; invoked only after a successful save, then
        /// cleared by ResetConfiguration.
        /// </summary>
        private Action _onSuccessOfConfigurationCallback;
        /// <summary>
        /// True while the stored VIIS settings count as not configured; recomputed from each save
        /// result.
        /// </summary>
        private bool _areViisSettingsInDefaultState;

        private readonly ProductEnvironment _productEnvironment;
        private readonly ISettingsApplier _settingsApplier;

        private const string ProductName = "KSVLA";

        /// <summary>
        /// Each subclass supplies this value. It is read from the base constructor through
        /// ResetConfiguration, so overrides must not depend on fields set in the subclass
        /// constructor.
        /// </summary>
        protected abstract KsvlaViisSettingsConfigurationState InitialState { get; }

        /// <summary>
        /// Editing is blocked when the setting is marked Mandatory.
        /// </summary>
        public bool CanChangeAddress => !Settings.ViisAddress.Mandatory;
        public bool CanChangePort => !Settings.ViisPort.Mandatory;

        public string ViisAddress
        {
            // Read and written under the name registered with Bind in the constructor, which maps
            // it to Settings.ViisAddress.Value.
            get => GetValue<string>(nameof(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA.Settings.ViisAddress));
            set => SetValue(nameof(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA.Settings.ViisAddress), value);
        }

        public ushort ViisPort
        {
            get => GetValue<ushort>(nameof(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA.Settings.ViisPort));
            set => SetValue(nameof(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA.Settings.ViisPort), value);
        }

        /// <summary>
        /// The page logic starts in AddressAndPortValidation and the notifications logic in None,
        /// so the same state means different things in each subclass.
        /// </summary>
        public bool IsInInitialState => _currentState == InitialState;

        public bool AreViisSettingsInDefaultState
        {
            get => _areViisSettingsInDefaultState;
            private set
            {
                _areViisSettingsInDefaultState = value;
                RaisePropertyChanged(nameof(AreViisSettingsInDefaultState));
            }
        }

        public event Action ConfigurationFinished;
        public event Action ConfigurationCanceled;

        protected TConfigurator Configurator { get; }
        protected IKsvlaService KsvlaService { get; }

        public KsvlaViisSettingsConfigurationLogicBase(IKesSettingsManager settingsManager, IKsvlaService ksvlaService, ProductEnvironment productEnvironment, TConfigurator configurator, ISettingsApplier settingsApplier)
            : base(Guard.EnsureArgumentIsNotNull(settingsManager).KSVLASettings, ProductName)
        {
            KsvlaService = Guard.EnsureArgumentIsNotNull(ksvlaService);
            _productEnvironment = Guard.EnsureArgumentIsNotNull(productEnvironment);
            // Guard is called with the interface type, so its result is cast back to
            // TConfigurator.
            Configurator = (TConfigurator)Guard.EnsureArgumentIsNotNull<IKsvlaViisSettingsConfigurator>(configurator);
            _settingsApplier = Guard.EnsureArgumentIsNotNull(settingsApplier);

            Bind(nameof(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA.Settings.ViisAddress), s => s.ViisAddress.Value);
            Bind(nameof(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA.Settings.ViisPort), s => s.ViisPort.Value);

            // Computed before subscribing to saves; after this only OnSettingsSaved changes it.
            AreViisSettingsInDefaultState = Settings.AreViisSettingsNotConfigured();
            ((KsvlaSettings)(object)SettingsMonitor).SettingsSaved += OnSettingsSaved;
            // Puts the logic into InitialState so StartConfiguration can run right away.
            ResetConfiguration();
        }

        /// <summary>
        /// Committing does not save directly: it starts the connection flow, and settings are
        /// applied only once that flow reaches FinishConfiguration.
        /// </summary>
        public override void Commit() => StartConfiguration();

        /// <summary>
        /// Cancels any running flow and reverts the pending edits.
        /// </summary>
        public override void Discard() => CancelConfiguration(true);

        public void StartConfiguration(Action onSuccessOfConfiguration = null)
        {
            // Blocks a second run while one is under way or waiting on the user, since any state
            // other than InitialState means that.
            if (IsInInitialState == false)
            {
                Tracer.TraceWarning("Can't start configuration, logic not in initial state");
                return;
            }

            Tracer.TraceInformation("Starting VIIS connection configuration");

            _onSuccessOfConfigurationCallback = onSuccessOfConfiguration;

            Start();
        }

        /// <summary>
        /// With revertChanges true, the pending edits are dropped through the base Discard. With
        /// false, the edits are kept and only HasUncommitedChanges is re-raised. In both cases the
        /// state returns to InitialState before ConfigurationCanceled fires.
        /// </summary>
        protected void CancelConfiguration(bool revertChanges)
        {
            Tracer.TraceInformation("Canceling VIIS connection configuration");

            ResetConfiguration();

            if (revertChanges)
            {
                base.Discard();
            }
            else
            {
                RaisePropertyChanged(nameof(HasUncommitedChanges));
            }

            ConfigurationCanceled?.Invoke();
        }

        /// <summary>
        /// Each transition raises change notifications for all properties, so bound values such as
        /// IsInInitialState refresh.
        /// </summary>
        protected void SetCurrentState(KsvlaViisSettingsConfigurationState state)
        {
            Tracer.TraceInformation($"Viis settings configuration logic state changed: {_currentState} -> {state}");
            _currentState = state;
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Entry point once the address has passed validation; subclasses call it from Start or
        /// from a retry callback.
        /// </summary>
        protected void StartConnectionAsync()
        {
            Tracer.TraceInformation("Start VIIS connection async");
            SetCurrentState(KsvlaViisSettingsConfigurationState.Waiting);

            Configurator.OnStartWaiting();

            // Configurators that need it get a chance to confirm the SVM discovery method before
            // the chain is fetched.
            if (Configurator.IsNeedCheckSvmDiscoveryMethod)
            {
                CheckSvmDiscoveryMethod();
            }
            else
            {
                CheckCertificateChain();
            }
        }

        protected abstract void Start();

        protected abstract void UnableToConnectToViisWithError(ResultCode errorCode);

        private void CheckSvmDiscoveryMethod()
        {
            Tracer.TraceInformation("Check SVM discovery method");
            SetCurrentState(KsvlaViisSettingsConfigurationState.CheckSvmDiscoveryMethod);

            // Manual discovery goes straight to the chain check. Any other method stops the wait
            // indicator and asks the configurator, which must call one of the two continuations
            // for the flow to resume.
            if (Settings.SvmDiscoveryMethod.Value != DiscoveryMethod.Manual)
            {
                Configurator.OnStopWaiting();
                Configurator.OnUseSvmDiscoveryMethod(ViisAddress, ViisPort, OnUseManualMethod, OnContinue);
                return;
            }

            CheckCertificateChain();
            return;

            void OnUseManualMethod()
            {
                // Choosing manual changes the setting in place, so it is applied together with the
                // rest of the settings.
                Settings.SvmDiscoveryMethod.Value = DiscoveryMethod.Manual;
                Configurator.OnStartWaiting();
                CheckCertificateChain();
            }

            void OnContinue()
            {
                Configurator.OnStartWaiting();
                CheckCertificateChain();
            }
        }

        private void CheckCertificateChain()
        {
            // Runs asynchronously; success continues in GetCertificateChainCallback, and failure
            // continues in UnableToConnectToViisWithErrorCallback.
            KsvlaService.GetCertificateChainAsync(ViisAddress, ViisPort, GetCertificateChainCallback, UnableToConnectToViisWithErrorCallback);
        }

        private void GetCertificateChainCallback(IList<Certificate> chain)
        {
            Guard.ArgumentIsNotNull(chain);
            Tracer.TraceInformation("Check certificate chain async");
            SetCurrentState(KsvlaViisSettingsConfigurationState.CertificateValidation);

            KsvlaService.CheckIsCertificateChainValidAsync(ViisAddress, chain, OnCheckIsCertificateChainValid, OnCheckCertificateChainError);

            return;

            void OnCheckIsCertificateChainValid(bool isValid, IList<CertificateValidationResults> validationResults)
            {
                // Built before branching, so the valid path and the user-accepted path save the
                // same chain, address and port.
                _clientSettings = CreateClientSettings(chain);

                if (isValid == false)
                {
                    Tracer.TraceWarning($"Certificate chain is invalid due to the following reasons: {string.Join(",", validationResults.Select(res => res.ToString()))}");
                    Configurator.OnStopWaiting();
                    // The last certificate of the chain is the one shown and later marked trusted,
                    // and Last needs a non-empty chain. Accepting stores the validation reasons
                    // along with the trust mark and continues; declining cancels but keeps the
                    // user's edits.
                    Configurator.OnUntrustedCertificateValidation(chain.Last(), () => MarkCertificateAsTrustedAndContinueConfiguration(validationResults), CancelConfigurationCallback);
                }
                else
                {
                    Tracer.TraceInformation("Certificate chain is valid");
                    SaveClientSettingsAndContinue(_clientSettings);
                }
            }

            void MarkCertificateAsTrustedAndContinueConfiguration(IList<CertificateValidationResults> validationResults)
            {
                KsvlaService.MarkCertificateAsTrusted(chain.Last(), validationResults);
                SaveClientSettingsAndContinue(_clientSettings);
            }

            void CancelConfigurationCallback() => CancelConfiguration(false);

            void OnCheckCertificateChainError(ResultCode errorCode)
            {
                Tracer.TraceInformation($"Error on check certificate chain async, code={errorCode}");
                // A failed check drops back to address entry, the same as a failed fetch.
                SetCurrentState(KsvlaViisSettingsConfigurationState.AddressAndPortValidation);
                Configurator.OnStopWaiting();
                UnableToConnectToViisWithError(errorCode);
            }
        }

        private void UnableToConnectToViisWithErrorCallback(ResultCode errorCode)
        {
            Tracer.TraceInformation($"Error on VIIS connection async, code={errorCode}");
            // Returns to address entry so the subclass handler can let the user correct it. On the
            // page logic this is also the initial state, so StartConfiguration can run again.
            SetCurrentState(KsvlaViisSettingsConfigurationState.AddressAndPortValidation);
            Configurator.OnStopWaiting();
            UnableToConnectToViisWithError(errorCode);
        }

        private void SaveClientSettingsAndContinue(ClientSettings clientSettings)
        {
            // The chain is copied into Settings before the credentials step, so it is part of the
            // batch applied at the end.
            SaveCertificateChain(clientSettings);
            CheckDomainCredentials(clientSettings);
        }

        private void CheckDomainCredentials(ClientSettings clientSettings)
        {
            Tracer.TraceInformation("Check domain credentials");
            SetCurrentState(KsvlaViisSettingsConfigurationState.DomainOrAdminCredentialsValidation);

            var login = string.Empty;
            IList<byte> password = new List<byte>();

            // Domain credentials are tried first; the user is asked for admin credentials only
            // when none are found.
            var result = KsvlaService.TryGetDomainCredentials(clientSettings, out login, out password);

            if (result == false)
            {
                Tracer.TraceInformation("Can't get domain credentials, request user admin credentials");

                // The wait indicator stops before the prompt; OnLoginPasswordSet then saves and
                // finishes without restarting it.
                Configurator.OnStopWaiting();
                Configurator.OnAdminCredentialsValidation(clientSettings, OnLoginPasswordSet, OnCancel);

                return;
            }

            Tracer.TraceInformation("Got domain credentials");
            SaveViisCredentials(login, password);
            Configurator.OnStopWaiting();
            FinishConfiguration();
            return;

            void OnLoginPasswordSet(string login, IList<byte> password)
            {
                SaveViisCredentials(login, password);
                FinishConfiguration();
            }

            // Cancelling the credentials prompt keeps the user's edits.
            void OnCancel() => CancelConfiguration(false);
        }

        private void FinishConfiguration()
        {
            Tracer.TraceInformation("Finish VIIS connection configuration");

            // SettingsMonitor is applied as one aggregate. If that apply is cancelled, the
            // overridden Discard runs, which cancels this flow and reverts the edits. Success is
            // reported later through SettingsSaved.
            _settingsApplier.MakeAggregateBuilder()
                            .AddSettings(SettingsMonitor)
                            .OnSettingsCancelled(Discard)
                            .Build()
                            .ApplySettings();

            RaiseAllPropertiesChanged();

            ConfigurationFinished?.Invoke();
        }

        private void ResetConfiguration()
        {
            Tracer.TraceInformation("Reset VIIS connection configuration logic internal state");
            // Goes through SetCurrentState so bindings see the return to the initial step.
            SetCurrentState(InitialState);

            _clientSettings = null;
            _onSuccessOfConfigurationCallback = null;
        }

        private ClientSettings CreateClientSettings(IList<Certificate> chain)
        {
            // Example: the current address and port plus a three-certificate chain give
            // ClientSettings with those values, the product user agent, and the three certificates
            // in the same order.
            var result = new ClientSettings
            {
                ServiceAddress = ViisAddress,
                ServicePort = ViisPort,
                UserAgent = new UserAgentInfo
                {
                    ProductName = ProductName,
                    BuildVersion = _productEnvironment.ProductVersion,
                    ComponentName = "Daldario Endpoint Security for Windows"
                }
            };
            chain.ForEach(result.CertificateChain.Add);
            return result;
        }

        private void SaveCertificateChain(ClientSettings clientSettings)
        {
            // Clearing first replaces the stored chain entirely; each certificate is converted to
            // the settings format in chain order.
            Settings.CertificateChain.Value.Clear();
            clientSettings.CertificateChain.ForEach(certificate => Settings.CertificateChain.Value.Add(NorveVia.Kes.UI.Services.Settings.KSVLA.CertificateToEkaConverter.Convert(certificate)));
        }

        private void SaveViisCredentials(string login, IList<byte> password)
        {
            Settings.ViisLogin.Value = login;
            // Cleared before refilling so no bytes of a longer earlier password remain: replacing
            // 12 bytes with 8 leaves exactly the 8 new ones.
            Settings.ViisPassword.Value.Clear();
            Settings.ViisPassword.Value.AddRange(password);
        }

        private void OnSettingsSaved(object sender, SaveSettingsResultEventArgs args)
        {
            // Any result other than success marks the VIIS settings as not configured again.
            AreViisSettingsInDefaultState = args.SaveSettingsResult != SaveSettingsResult.Success;

            if (args.SaveSettingsResult == SaveSettingsResult.Success)
            {
                Configurator.OnSuccess();
                // Invoked before ResetConfiguration clears it, so each stored callback fires at
                // most once.
                _onSuccessOfConfigurationCallback?.Invoke();
            }

            // Runs for every save result, success or not, leaving the logic ready for a new run.
            ResetConfiguration();
        }
    }
}
