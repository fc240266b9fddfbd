using NorveVia.Kis.UI.ApplicationControl.ViewModel;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.ApplicationControl.Service;

/// <summary>
/// Looks an application up by id in a short isolated application-control session, as
/// ApplicationManagerService opens its sessions.
/// </summary>
public sealed class ApplicationProvider
{
    private readonly IApplicationControlSessionFactory _sessionFactory;

    public ApplicationProvider(IApplicationControlSessionFactory sessionFactory)
    {
        _sessionFactory = Guard.EnsureArgumentIsNotNull(sessionFactory);
    }

    public bool TryGetApplication(ulong applicationId, out Application application)
    {
        using (var session = _sessionFactory.CreateIsolatedSession(new DummyCallback()))
        {
            return session.TryGetApplication(applicationId, out application) == ResultCode.sOk && application != null;
        }
    }
}
