/*
 * Adds Discard to the commit contract, so pending changes can be dropped instead of committed.
 */
namespace NorveVia.Kis.UI.Settings
{
    public interface IDefferedChangesViewModel : ICommitableViewModel
    {
        void Discard();
    }
}
