/*
 * Lock state of a vault in the vault list, two values.
 */
namespace NorveVia.Pure.RestoreTool.ViewModel.VaultList
{
    public enum VaultState
    {
        Locked,
        Unlocked
    }
}
