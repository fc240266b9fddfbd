/*
 * Where a principal comes from: a local user or KscPolicy.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.LogInspector
{
    public enum PrincipalSourceType
    {
        LocalUser,
        KscPolicy
    }
}
