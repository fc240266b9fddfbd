/*
 * Drives the UCP account registration wizard in two flows, the default one and single sign-on, and
 * the field _ucpFlow picks between them. StartDefaultRegistration and PerformSingleSignOn set that
 * field. Each page change goes through RequestFormStateChange. It swaps the agreements page for
 * the region page when no agreement is needed, starts loading the region list whenever the region
 * page is shown, and then raises RegistrationFormStateChanged. In the default flow SaveCredentials
 * must come before a region is chosen, because Register writes into the stored data. In single
 * sign-on the controllers passed to OnBrinenoAgreementRequested and OnProfileCreateRequested are
 * stored and later resumed or cancelled from agreement, region and back-navigation handling.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Core.Ucp.Interfaces;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Ucp.Enum;
using NorveVia.Ksde.UI.Ucp.Service.TwoFactor;
using NorveVia.Ksde.UI.Ucp.ViewModel.TwoFactor;
using System;
using System.Security;
using UcpAccountRegistrationData = NorveVia.UI.Core.Shared.Ucp.UcpAccountRegistrationData;

namespace NorveVia.Ksde.UI.Ucp.Service;

/// <summary>
/// Service to handle Ucp registration form completion.
/// </summary>
public sealed class UcpRegistrationFormCompletionService
{
    /// <summary>
    /// The Tracer component.
    /// </summary>
    private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.Ucp);

    /// <summary>
    /// Receives the completed registration data in the default flow.
    /// </summary>
    private readonly ISignUpCommandController _commandController;

    private readonly IUcpRegistrationSessionCallbackExtended _sessionCallback;

    private readonly AgreementsManager _agreementsManager;

    private readonly UcpRegionDefinitionService _regionDefinitionService;

    private readonly UcpSingleSignOnService _ucpSingleSignOnService;

    /// <summary>
    /// Null until SaveCredentials runs; Register dereferences it, so choosing a region in the
    /// default flow before that throws NullReferenceException.
    /// </summary>
    private UcpAccountRegistrationData _ucpRegistrationData;

    /// <summary>
    /// Set by OnProfileCreateRequested; used by OnRegionSelected and OnRegionDismissed.
    /// </summary>
    private ISingleSignOnProfileCreateController _singleSignOnProfileCreateController;

    /// <summary>
    /// Stored only when an agreement must be shown; otherwise the agreement is accepted at once and
    /// this stays unset.
    /// </summary>
    private ISingleSignOnBrinenoAgreementController _singleSignOnBrinenoAgreementController;

    /// <summary>
    /// Only StartDefaultRegistration and PerformSingleSignOn change this, so it keeps its last
    /// value after a flow ends.
    /// </summary>
    private NorveVia.Ksde.UI.Ucp.Enum.UcpFlow _ucpFlow = NorveVia.Ksde.UI.Ucp.Enum.UcpFlow.Default;

    public event Action<UcpRegistrationFormState> RegistrationFormStateChanged;

    public UcpRegistrationFormCompletionService(
        ISignUpCommandController commandController,
        IUcpRegistrationSessionCallbackExtended sessionCallback,
        IUcpResultCode<UcpResultCode> resultCode,
        AgreementsManager agreementsManager,
        UcpRegionDefinitionService regionDefinitionService,
        UcpSingleSignOnService ucpSingleSignOnService)
    {
        Guard.ArgumentIsNotNull(commandController);
        Guard.ArgumentIsNotNull(sessionCallback);
        Guard.ArgumentIsNotNull(resultCode);
        Guard.ArgumentIsNotNull(agreementsManager);
        Guard.ArgumentIsNotNull(regionDefinitionService);
        Guard.ArgumentIsNotNull(ucpSingleSignOnService);
        _commandController = commandController;
        _sessionCallback = sessionCallback;
        _agreementsManager = agreementsManager;
        _regionDefinitionService = regionDefinitionService;
        _ucpSingleSignOnService = ucpSingleSignOnService;
    }

    /// <summary>
    /// Replaces any earlier data as a whole, so region fields set by an earlier Register are
    /// dropped.
    /// </summary>
    public void SaveCredentials(string login, SecureString password, bool doesUserAgreeWithReceivingAds)
    {
        _ucpRegistrationData = new UcpAccountRegistrationData
                               {
                                   Login = login,
                                   Password = password,
                                   AdCompliance = doesUserAgreeWithReceivingAds
                               };
    }

    public void RequestFormStateChange(UcpRegistrationFormState newFormState)
    {
        Tracer.TraceInformation($"Request registration form state {newFormState}");

        // Example: outside a GDPR region, a request for AcceptAgreements turns into UserRegion,
        // which then also triggers the region list request.
        if (newFormState == UcpRegistrationFormState.AcceptAgreements
            && !ShouldAcceptAgreement())
        {
            newFormState = UcpRegistrationFormState.UserRegion;
        }

        // RequestRegionList returns early when a list is already cached, so repeated visits do not
        // reload it.
        if (newFormState == UcpRegistrationFormState.UserRegion)
        {
            _regionDefinitionService.RequestRegionList();
        }

        // Raised only after the region list request, so a synchronous failure callback from that
        // request comes before the page change.
        RegistrationFormStateChanged?.Invoke(newFormState);
    }

    public void StartDefaultRegistration()
    {
        SetUcpFlow(NorveVia.Ksde.UI.Ucp.Enum.UcpFlow.Default);
        RequestFormStateChange(UcpRegistrationFormState.AcceptAgreements);
    }

    public void Register(string region, string locale)
    {
        // A whitespace-only region gives IsRegionSelected false while CountryCode still holds the
        // raw string.
        _ucpRegistrationData.IsRegionSelected = !string.IsNullOrWhiteSpace(region);
        _ucpRegistrationData.CountryCode = region;
        _ucpRegistrationData.Locale = locale;
        _commandController.Register(_ucpRegistrationData);
    }

    public void PerformSingleSignOn(IdentityProviderId identityProviderId, IUcpSingleSignOnCallback<UcpResultCode> internalCallback)
    {
        // The flow is set first so that the agreement, region and back-navigation handlers
        // triggered by the sign-on take the SSO branch.
        SetUcpFlow(NorveVia.Ksde.UI.Ucp.Enum.UcpFlow.SSO);
        _sessionCallback.OnSingleSignOnStarted(identityProviderId);
        _ucpSingleSignOnService.PerformSingleSignOn(identityProviderId, internalCallback);
    }

    public void OnAgreementAccepted()
    {
        // In single sign-on, acceptance is passed to the controller stored by
        // OnBrinenoAgreementRequested; in the default flow it just moves to region choice.
        if (_ucpFlow == NorveVia.Ksde.UI.Ucp.Enum.UcpFlow.SSO)
        {
            // Throws if no agreement controller was stored, which happens when
            // OnBrinenoAgreementRequested found no agreement was needed.
            Guard.IsNotNull(_singleSignOnBrinenoAgreementController);
            _singleSignOnBrinenoAgreementController.OnAgreementAccepted();
            _sessionCallback.OnSingleSignOnBrinenoAgreementAccepted();
        }
        else
        {
            RequestFormStateChange(UcpRegistrationFormState.UserRegion);
        }
    }

    public void OnBrinenoAgreementRequested(ISingleSignOnBrinenoAgreementController brinenoAgreementController)
    {
        Guard.ArgumentIsNotNull(brinenoAgreementController);

        // When no agreement is needed, the controller is answered at once and no page is shown.
        if (ShouldAcceptAgreement())
        {
            _singleSignOnBrinenoAgreementController = brinenoAgreementController;
            RequestFormStateChange(UcpRegistrationFormState.AcceptAgreements);
        }
        else
        {
            brinenoAgreementController.OnAgreementAccepted();
        }
    }

    public void OnProfileCreateRequested(ISingleSignOnProfileCreateController profileCreateController)
    {
        Guard.ArgumentIsNotNull(profileCreateController);

        // Stored before the page change so that a later region choice or back navigation can
        // continue or cancel profile creation.
        _singleSignOnProfileCreateController = profileCreateController;
        RequestFormStateChange(UcpRegistrationFormState.UserRegion);
    }

    public void OnRegionSelected(string userRegion, string userLocale)
    {
        if (_ucpFlow == NorveVia.Ksde.UI.Ucp.Enum.UcpFlow.SSO)
        {
            Guard.IsNotNull(_singleSignOnProfileCreateController);
            // AdCompliance is the opposite of IsGdprRegion: true outside GDPR regions and false
            // inside, since single sign-on has no ad consent checkbox here.
            var singleSignOnAccountRegistrationData = new UcpAccountRegistrationData
                                   {
                                       AdCompliance = !_agreementsManager.IsGdprRegion,
                                       IsRegionSelected = !string.IsNullOrWhiteSpace(userRegion),
                                       CountryCode = userRegion,
                                       Locale = userLocale
                                   };
            // The session callback sees the data before profile creation continues with the same
            // object.
            _sessionCallback.OnRegionSelected(singleSignOnAccountRegistrationData);
            _singleSignOnProfileCreateController.ContinueProfileCreation(singleSignOnAccountRegistrationData);
        }
        else
        {
            // The page moves back to Credentials before Register sends the stored credentials with
            // the chosen region and locale.
            RequestFormStateChange(UcpRegistrationFormState.Credentials);
            Register(userRegion, userLocale);
        }
    }

    public void OnWizardNavigatedBack(UcpRegistrationFormState navigatedFromState)
    {
        // In the default flow back navigation needs no extra handling here.
        if (_ucpFlow == NorveVia.Ksde.UI.Ucp.Enum.UcpFlow.SSO)
        {
            if (navigatedFromState.In(UcpRegistrationFormState.UserRegion))
            {
                OnRegionDismissed();
            }
            else if (navigatedFromState.In(UcpRegistrationFormState.AcceptAgreements))
            {
                OnAgreementRejected();
            }
        }
    }

    public void CancelSingleSignOn()
    {
        if (_ucpFlow == NorveVia.Ksde.UI.Ucp.Enum.UcpFlow.SSO)
        {
            _ucpSingleSignOnService.CancelSingleSignOn();
        }
    }

    /// <summary>
    /// Gives the page that back navigation returns to, with null for Credentials as the first page;
    /// an unlisted state throws UnexpectedValueException.
    /// </summary>
    public static UcpRegistrationFormState? GetPreviousFormState(UcpRegistrationFormState currentState)
    {
        return currentState switch
        {
            UcpRegistrationFormState.Credentials => null,
            UcpRegistrationFormState.AcceptAgreements => UcpRegistrationFormState.Credentials,
            UcpRegistrationFormState.UserRegion => UcpRegistrationFormState.Credentials,
            UcpRegistrationFormState.RegionList => UcpRegistrationFormState.UserRegion,
            _ => throw new UnexpectedValueException(currentState)
        };
    }

    private bool ShouldAcceptAgreement()
    {
        // The same condition gates RequestRegionList, so whenever this returns false the region
        // list request is not blocked by the agreement.
        return _agreementsManager.IsGdprRegion
               && !_agreementsManager.IsAgreementAccepted(AgreementType.PrivacyPolicy);
    }

    private void SetUcpFlow(NorveVia.Ksde.UI.Ucp.Enum.UcpFlow flow)
    {
        Tracer.TraceInformation($"UcpFlow is setting to {flow}");
        _ucpFlow = flow;
    }

    private void OnRegionDismissed()
    {
        // Throws if no profile creation controller was stored by OnProfileCreateRequested.
        Guard.IsNotNull(_singleSignOnProfileCreateController);
        _singleSignOnProfileCreateController.CancelProfileCreation();
    }

    private void OnAgreementRejected()
    {
        // Throws if OnBrinenoAgreementRequested did not store a controller.
        Guard.IsNotNull(_singleSignOnBrinenoAgreementController);
        _singleSignOnBrinenoAgreementController.OnAgreementRejected();
    }
}
