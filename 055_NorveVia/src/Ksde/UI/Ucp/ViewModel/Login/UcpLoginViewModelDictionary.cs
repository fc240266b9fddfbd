/*
 * Maps each login wizard state to the view model for that step and is filled once in the
 * constructor from the injected instances. It holds seven entries, one per listed state. Every
 * step is checked for null before any entry is added.
 */
using System.Collections.Generic;
using NorveVia.Ksde.UI.Ucp.Enum;
using NorveVia.Ksde.UI.Ucp.ViewModel.TwoFactor;
using NorveVia.UI.Framework.Guards;

#nullable enable

namespace NorveVia.Ksde.UI.Ucp.ViewModel.Login;

public sealed class UcpLoginViewModelDictionary : Dictionary<UcpLoginWizardState, UcpLoginWizardViewModelBase>
{
    public UcpLoginViewModelDictionary(
        UcpLoginFormViewModel ucpLoginFormViewModel,
        UcpLoginMyDaldarioAgreementViewModel ucpLoginMyDaldarioAgreementViewModel,
        UcpLoginUserRegionViewModel ucpLoginUserRegionViewModel,
        UcpLoginRegionListViewModel ucpLoginRegionListViewModel,
        UcpLoginProgressViewModel ucpLoginProgressViewModel,
        UcpLoginCaptchaViewModel ucpLoginCaptchaViewModel,
        UcpLoginSecretCodeViewModel ucpLoginSecretCodeViewModel)
    {
        Guard.ArgumentIsNotNull(ucpLoginFormViewModel);
        Guard.ArgumentIsNotNull(ucpLoginMyDaldarioAgreementViewModel);
        Guard.ArgumentIsNotNull(ucpLoginUserRegionViewModel);
        Guard.ArgumentIsNotNull(ucpLoginRegionListViewModel);
        Guard.ArgumentIsNotNull(ucpLoginProgressViewModel);
        Guard.ArgumentIsNotNull(ucpLoginCaptchaViewModel);
        Guard.ArgumentIsNotNull(ucpLoginSecretCodeViewModel);

        // Dictionary.Add throws on a duplicate key, so each state may appear only once in this
        // list.
        Add(UcpLoginWizardState.EnterCredentials, ucpLoginFormViewModel);
        Add(UcpLoginWizardState.AcceptAgreements, ucpLoginMyDaldarioAgreementViewModel);
        Add(UcpLoginWizardState.UserRegion, ucpLoginUserRegionViewModel);
        Add(UcpLoginWizardState.RegionList, ucpLoginRegionListViewModel);
        Add(UcpLoginWizardState.Progress, ucpLoginProgressViewModel);
        Add(UcpLoginWizardState.Captcha, ucpLoginCaptchaViewModel);
        Add(UcpLoginWizardState.SecretCode, ucpLoginSecretCodeViewModel);
    }
}
