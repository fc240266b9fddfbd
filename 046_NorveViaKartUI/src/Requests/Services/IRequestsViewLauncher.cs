using NorveVia.Kart.UI.Requests.Handlers;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Smu;

namespace NorveVia.Kart.UI.Requests.Services;

/// <summary>
/// Opens the UI for requests that come from the service: the dump request window and the
/// agreements the service asks the user to accept.
/// </summary>
public interface IRequestsViewLauncher
{
    void ShowDumpRequest(DumpRequest request);

    /// <summary>
    /// Completes with the window result; the token lets the service close the window.
    /// </summary>
    Task<bool> ShowSmuAgreementsRequest(CancellationToken externalCancellationToken, SmuAgreementsRequest smuAgreementsRequest);
}
