/*
 * Base view model for a settings page over the KSVLA settings object. It exposes Commit and Cancel
 * as user commands and turns each VIIS configuration step into an interaction request the view
 * answers: a waiting indicator, untrusted certificate approval, admin credentials, choosing the
 * SVM discovery method, and a success notice. Continuations supplied by the caller are handed
 * through to those requests, so the view's answer decides which one runs. Commit and Cancel are
 * enabled only while uncommitted changes exist. Every settings change raises CanExecuteChanged so
 * the command host asks CanExecute again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;

using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Kes.UI.Settings.ViewModel.Common;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla.Dialogs;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla.ViisConfiguration;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.UserCommand;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla
{
    public abstract class KsvlaSettingsPageWithViisConfigurationBaseViewModel
       : CompatibilityLayerSettingsViewModel<Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA.Settings>,
         IUserCommandTarget,
         IKsvlaViisSettingsConfigurator,
         ICommitBlockableViewModel
    {
        /// <summary>
        /// The guard wraps settingsManager before its KSVLASettings property is read, and the base
        /// receives that settings object together with the "KSVLA" string.
        /// </summary>
        public KsvlaSettingsPageWithViisConfigurationBaseViewModel(IKesSettingsManager settingsManager, IKsvlaService ksvlaService)
           : base( Guard.EnsureArgumentIsNotNull(settingsManager, null, nameof(settingsManager))
                                                      .KSVLASettings,
                   "KSVLA")
        {
            KsvlaService = Guard.EnsureArgumentIsNotNull(ksvlaService, null, nameof(ksvlaService));
        }

        public InteractionRequest ShowWaitingRequest { get; } = new InteractionRequest();

        public ConfirmationRequest<ShowCertificateValidationObject> ShowCertificateValidationRequest { get; } = new ConfirmationRequest<ShowCertificateValidationObject>();

        public ConfirmationRequest<ViisAdminCredentialsObject> ViisAdminCredentialsRequest { get; } = new ConfirmationRequest<ViisAdminCredentialsObject>();

        public ConfirmationRequest<UseSvmDiscoveryMethodObject> UseSvmDiscoveryMethodRequest { get; } = new ConfirmationRequest<UseSvmDiscoveryMethodObject>();

        public InteractionRequest ShowViisSettingsSavedSuccessfully { get; } = new InteractionRequest();

        /// <summary>
        /// Only Commit and Cancel are advertised; CanExecute answers false for anything else and
        /// Execute ignores it.
        /// </summary>
        public UserCommands SupportedCommands { get; } = UserCommands.Commit | UserCommands.Cancel;

        /// <summary>
        /// Virtual with a false default, so a derived page can override it.
        /// </summary>
        public virtual bool IsNeedCheckSvmDiscoveryMethod { get; } = false;


        /// <summary>
        /// Raised only through RaiseCanExecuteCommitOrCancelChanged, which runs after every
        /// settings change.
        /// </summary>
        public event EventHandler CanExecuteChanged;


        public bool CanExecute(UserCommands command)
        {
            // Matches single values only, so a combined Commit | Cancel value or any other command
            // yields false; both CanCommit and CanCancel return HasUncommitedChanges unless a
            // derived page overrides them.
            return command switch
                   {
                       UserCommands.Commit => CanCommit(),
                       UserCommands.Cancel => CanCancel(),
                       _                   => false
                   };
        }

        public void Execute(UserCommands command)
        {
            // Equality checks, so a combined value or an unknown command does nothing.
            if (command == UserCommands.Commit)
            {
                Commit();
            }
            else if (command == UserCommands.Cancel)
            {
                Discard();
            }
        }

        public void OnStartWaiting()
        {
            // Shows the waiting indicator; OnStopWaiting closes this same request.
            ShowWaitingRequest.Raise();
        }

        public void OnStopWaiting()
        {
            ShowWaitingRequest.Close();
        }

        public void OnUntrustedCertificateValidation(Platform.NativeInterop.Eka.Ksvla.Viis.Certificate cert,
                                                     Action                                            onConfirmUntrustedCertificate,
                                                     Action                                            onCancelUntrustedCertificate)
        {
            // Copies the certificate's properties into a list for the dialog.
            var certInfo = new ShowCertificateValidationObject
                           {
                               Certificate = cert.CertificateProperty.ToList()
                           };

            // Both continuations go straight to Raise, so confirming or cancelling the dialog
            // picks which one runs.
            ShowCertificateValidationRequest.Raise(certInfo, onConfirmUntrustedCertificate, onCancelUntrustedCertificate);
        }

        public void OnAdminCredentialsValidation(Platform.NativeInterop.Eka.Ksvla.Viis.ClientSettings settings,
                                                 Action<string, IList<byte>>                          onConfirmAdminCredentialsValidation,
                                                 Action                                               onCancelAdminCredentialsValidation)
        {
            // Captured by the validator lambda below; TryGetCredentialsUsingAdmin fills them
            // through out parameters, so the confirm callback receives whatever the last
            // validation attempt stored, or null if none ran.
            string           login    = null;
            IList<byte> password = null;

            // The dialog object gets a validator that checks an admin login and password against
            // the client settings through the service each time it is called.
            var credsObject = new ViisAdminCredentialsObject((adminLogin, adminPassword) => KsvlaService.TryGetCredentialsUsingAdmin(settings,
                                                                                                                                     adminLogin,
                                                                                                                                     adminPassword,
                                                                                                                                     out login,
                                                                                                                                     out password));

            // Unlike the other On methods, this one raises its dialog through InUiAsync instead of
            // raising it directly.
            InUiAsync((Action) (() =>
                                {
                                    ViisAdminCredentialsRequest.Raise(credsObject,
                                                                      () =>
                                                                      {
                                                                          Tracer.TraceDebug("Admin creds are fine");
                                                                          // Hands over the credentials captured during
                                                                          // validation, not the admin values the user typed.
                                                                          onConfirmAdminCredentialsValidation(login, password);
                                                                      },
                                                                      onCancelAdminCredentialsValidation);
                                }));
        }

        public void OnUseSvmDiscoveryMethod(string address, ushort port, Action onUseIntegrationServer, Action onDontUseIntegrationServer)
        {
            // Address, port and both continuations are bundled into the object, because Raise gets
            // no separate callbacks here.
            var useSvmObject = new UseSvmDiscoveryMethodObject(address, port, onUseIntegrationServer, onDontUseIntegrationServer);

            UseSvmDiscoveryMethodRequest.Raise(useSvmObject);
        }

        public void OnSuccess()
        {
            ShowViisSettingsSavedSuccessfully.Raise();
        }


        /// <summary>
        /// Set once in the constructor and never replaced.
        /// </summary>
        protected IKsvlaService KsvlaService { get; }

        protected override void OnSettingsChangedCore()
        {
            // Base handling runs first, then Commit and Cancel availability is announced so
            // command hosts query CanExecute again.
            base.OnSettingsChangedCore();

            RaiseCanExecuteCommitOrCancelChanged();
        }

        /// <summary>
        /// Public, unlike CanCancel, so callers outside the class can query it as well.
        /// </summary>
        public virtual bool CanCommit() => HasUncommitedChanges;

        protected virtual bool CanCancel() => HasUncommitedChanges;

        protected void RaiseCanExecuteCommitOrCancelChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
