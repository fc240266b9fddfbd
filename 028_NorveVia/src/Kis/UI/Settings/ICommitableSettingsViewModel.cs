namespace NorveVia.Kis.UI.Settings
{
    /// <summary>
    /// Settings page whose edits are held until Commit applies them, or Discard reverts them.
    /// </summary>
    public interface ICommitableSettingsViewModel : ICommitableViewModel
    {
        void Discard();
    }
}
