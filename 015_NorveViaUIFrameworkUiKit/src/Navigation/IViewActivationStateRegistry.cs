namespace NorveVia.UI.Framework.UiKit.Navigation;

/// <summary>
/// The set of views that are marked active, which ViewsActivationStateControllerBase consults so
/// each view is switched at most once per state.
/// </summary>
public interface IViewActivationStateRegistry
{
    void RegisterActiveView(object view);

    void UnregisterActiveView(object view);

    bool IsViewActive(object view);
}
