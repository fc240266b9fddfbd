/*
 * Decides once, at construction, whether an automatic registration can be offered. If one can, it
 * stores the offer in AutoRegistrationParameters, with itself as the callback. If preinstalled
 * registration is available and the account id can be read, the offer is Preinstalled with that
 * id. If the id cannot be read, the offer is Anonymous with an empty id. Otherwise the property
 * keeps its None initializer. AcceptCredentials and DiscardCredentials both clear the offer first,
 * so it is acted on at most once, and then tell the preinstalled credentials component what to do.
 */
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Tutorial.Service;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Attributes;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Ucp.Service.AutoRegistration
{
    public sealed class UcpAutoRegistrationService : IAutoRegistrationCredentialsCallback
    {
        [RegisterDependencyConstructor]
        public UcpAutoRegistrationService(
            UserSettingsStorage notifyingUserSettingsStorage,
            UserGuideService userGuideService,
            AgreementsManager agreementsManager,
            IUcpPreinstalledCredentialsRegistration preinstalledCredentials)
        {
            Guard.ArgumentIsNotNull(notifyingUserSettingsStorage);
            Guard.ArgumentIsNotNull(userGuideService);
            Guard.ArgumentIsNotNull(agreementsManager);
            Guard.ArgumentIsNotNull(preinstalledCredentials);

            _notifyingUserSettingsStorage = notifyingUserSettingsStorage;
            _preinstalledCredentials = preinstalledCredentials;

            // When this is false, the None initializer on AutoRegistrationParameters is left in
            // place.
            if (preinstalledCredentials.IsRegistrationAvailable())
            {
                ResultCode resultCode = preinstalledCredentials.GetRegistrationAccountId(out string accountId, out bool isOwner);
                // Any code other than sOk falls through to the Anonymous offer instead of failing.
                if (resultCode == ResultCode.sOk)
                {
                    Trace.TraceInformation("Preinstalled registration is available and registration account id successfully acquired");
                    AutoRegistrationParameters = Option.Some(new AutoRegistrationParameters(AutoRegistrationType.Preinstalled, accountId, this));
                }
                else
                {
                    Trace.TraceInformation("Anonymous registration is available");
                    AutoRegistrationParameters = Option.Some(new AutoRegistrationParameters(AutoRegistrationType.Anonymous, string.Empty, this));
                }
            }
        }
        /// <summary>
        /// Property initializers run before the constructor body, so an offer assigned in the
        /// constructor replaces this None.
        /// </summary>
        public Option<AutoRegistrationParameters> AutoRegistrationParameters { get; set; } = Option<AutoRegistrationParameters>.None;

        public void AcceptCredentials(AutoRegistrationParameters autoRegistrationParameters)
        {
            Trace.TraceInformation($"{autoRegistrationParameters} accepted");
            // The offer is cleared before registration starts, so it is not offered again even
            // when StartRegistration returns an error.
            AutoRegistrationParameters = Option<AutoRegistrationParameters>.None;

            _notifyingUserSettingsStorage.ShowOtherProductBrinenoCredsOrCodeActivation = false;
            ResultCode resultCode = _preinstalledCredentials.StartRegistration();

            // sWrongUnreleasedFeatureState is tolerated like sOk. Any other code is reported
            // through Guard.Fail together with the parameters.
            if (resultCode != ResultCode.sOk && resultCode != ResultCode.sWrongUnreleasedFeatureState)
            {
                Guard.Fail("Failed to accept {0} with error {1}", autoRegistrationParameters, resultCode);
            }
        }

        public void DiscardCredentials(AutoRegistrationParameters autoRegistrationParameters)
        {
            Trace.TraceInformation($"{autoRegistrationParameters} rejected");
            // Cleared before the discard call, matching AcceptCredentials.
            AutoRegistrationParameters = Option<AutoRegistrationParameters>.None;
            _preinstalledCredentials.DiscardRegistration(true);
        }

        private readonly UserSettingsStorage _notifyingUserSettingsStorage;
        private readonly IUcpPreinstalledCredentialsRegistration _preinstalledCredentials;
        /// <summary>
        /// Static tracer shared by all instances, logging under the Ucp component.
        /// </summary>
        private static readonly ComponentTracer Trace = ComponentTracer.Get(TraceComponents.Ucp);
    }
}
