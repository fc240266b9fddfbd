namespace NorveVia.Kis.UI.Settings
{
    /// <summary>
    /// Settings page view model whose edits are held until Commit applies them or Discard drops them.
    /// </summary>
    public interface ICommitableSettingsViewModel : IDefferedChangesViewModel
    {
    }
}
