/*
 * Opens the windows behind the asynchronous requests: a RequestWindow bound to a
 * DumpRequestViewModel for dump requests, and the agreements popup for SMU requests. Both
 * launchers are lazy, so they are resolved on the first show, not at construction. For SMU, each
 * item's native type is mapped to the core agreement type, its text and accepted flag are kept,
 * and the popup's Task<bool> is returned for the handler to continue on.
 */
using NorveVia.Kart.UI.Agreements.View;
using NorveVia.Kart.UI.Agreements.ViewModel;
using NorveVia.Kart.UI.Requests.Handlers;
using NorveVia.Kart.UI.Requests.View;
using NorveVia.Kart.UI.Requests.ViewModel;
using NorveVia.Kart.UI.Services.Agreement;
using NorveVia.Kart.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Smu;

using CoreAgreementType = NorveVia.UI.Core.Agreements.AgreementType;
using SmuAgreementType = NorveVia.Platform.NativeInterop.Eka.Product.Kart.Smu.AgreementType;

namespace NorveVia.Kart.UI.Requests.Services;

public sealed class RequestsViewLauncher : IRequestsViewLauncher
{
    private readonly Func<DumpRequest, DumpRequestViewModel> _dumpRequestVmFactory;

    private readonly Lazy<WindowLauncher> _windowLauncher;
    private readonly Lazy<AgreementsWindowLauncher> _agreementsWindowLauncher;

    public RequestsViewLauncher(
        Lazy<WindowLauncher> windowLauncher,
        Lazy<AgreementsWindowLauncher> agreementsWindowLauncher,
        Func<DumpRequest, DumpRequestViewModel> dumpRequestVmFactory)
    {
        _windowLauncher = windowLauncher.EnsureArgumentIsNotNull();
        _agreementsWindowLauncher = agreementsWindowLauncher.EnsureArgumentIsNotNull();
        _dumpRequestVmFactory = dumpRequestVmFactory.EnsureArgumentIsNotNull();
    }

    public void ShowDumpRequest(DumpRequest request)
    {
        request.ArgumentIsNotNull();
        // The view model is built through a lambda, so the launcher decides when the factory runs.
        _windowLauncher.Value.ShowWindow<RequestWindow, DumpRequestViewModel>(() => _dumpRequestVmFactory(request));
    }

    public Task<bool> ShowSmuAgreementsRequest(
        CancellationToken externalCancellationToken,
        SmuAgreementsRequest smuAgreementsRequest)
    {
        // The predicate here returns true for any input. The collection expression is built before
        // the call, so an unknown native type throws UnexpectedValueException to the caller before
        // any window is shown or any task exists.
        return _agreementsWindowLauncher.Value.ShowAcceptAgreementsWindow<PopupAgreementsWindow>(
            AgreementsWindowType.OnlyAgreementsAcceptMode,
            externalCancellationToken,
            agreements => true,
            [.. smuAgreementsRequest.Agreements.Select(smuAgreementItem => new AgreementInfo(
                smuAgreementItem.Type switch
                {
                    SmuAgreementType.PreviewPrivacy => CoreAgreementType.PreviewPrivacy,
                    SmuAgreementType.Gdpr => CoreAgreementType.Gdpr,
                    SmuAgreementType.Kldb => CoreAgreementType.Kldb,
                    SmuAgreementType.Eula => CoreAgreementType.Eula,

                    _ => throw new UnexpectedValueException(smuAgreementItem.Type)
                },
                smuAgreementItem.Text,
                smuAgreementItem.Accepted))]);
    }
}
