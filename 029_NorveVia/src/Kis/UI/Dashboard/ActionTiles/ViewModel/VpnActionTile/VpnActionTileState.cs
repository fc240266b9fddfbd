/*
 * Three tile states; NotInstalled is 0, the default value.
 */
namespace NorveVia.Kis.UI.Dashboard.ActionTiles.ViewModel.VpnActionTile
{
    public enum VpnActionTileState
    {
        NotInstalled,
        VpnOff,
        VpnOn,
    }
}
