using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;

/// <summary>
/// Tree item for a group of applications: a restriction group or a group below one.
/// </summary>
public sealed class ApplicationGroupViewModel : ApplicationTreeItem
{
    private bool _isStartAllowed = true;

    public ApplicationGroupViewModel(ApplicationWrapper applicationWrapper,
        IApplicationControlSession applicationControlSession, IApplicationControlSessionFactory sessionFactory,
        ApplicationTreeItemType type) : base(applicationWrapper, applicationControlSession, sessionFactory)
    {
        Type = type;
    }

    public string Name => ApplicationWrapper.Name;

    /// <summary>
    /// Only the launching tab's copies of a group set it, to show the section the group stands in.
    /// </summary>
    public override bool IsStartAllowed
    {
        get => _isStartAllowed;
        set
        {
            if (_isStartAllowed == value) return;

            _isStartAllowed = value;
            RaisePropertyChanged(nameof(IsStartAllowed));
        }
    }
}
