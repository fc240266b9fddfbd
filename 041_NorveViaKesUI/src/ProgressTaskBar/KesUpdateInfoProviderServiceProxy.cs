using System;
using NorveVia.Platform.UI.Shell.ProgressTaskBar;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.ProgressTaskBar;

/// <summary>
/// Hands the status bar the bases and update state of the registered update information service.
/// The service is resolved on first use, not when the proxy is built; StateChanged is its task
/// state notice.
/// </summary>
public sealed class KesUpdateInfoProviderServiceProxy
{
    private readonly Lazy<IUpdateInfoProviderService> _updateInfoProvider;

    public KesUpdateInfoProviderServiceProxy(Func<IUpdateInfoProviderService> updateInfoProviderFactory)
    {
        Guard.ArgumentIsNotNull(updateInfoProviderFactory);

        _updateInfoProvider = new Lazy<IUpdateInfoProviderService>(updateInfoProviderFactory);
    }

    public event EventHandler StateChanged
    {
        add => _updateInfoProvider.Value.TaskStateChanged += value;
        remove => _updateInfoProvider.Value.TaskStateChanged -= value;
    }

    public BasesState BasesState => _updateInfoProvider.Value.BasesState;

    public Severity Severity => _updateInfoProvider.Value.Severity;

    public bool ShouldShowBasesStatus => _updateInfoProvider.Value.ShouldShowBasesStatus;

    public DateTime? LastSuccessfulUpdateDateTime => _updateInfoProvider.Value.LastSuccessfulUpdateDateTime;
}
