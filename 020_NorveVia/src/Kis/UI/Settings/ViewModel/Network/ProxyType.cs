/*
 * The three proxy choices: no proxy, automatic proxy, or a proxy the user sets.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Network
{
    public enum ProxyType
    {
        NoProxy,
        AutoProxy,
        UserProxy,
    }
}
