/*
 * States of a region-choice message; RegionNotSelected is pinned to 0, the enum default.
 */
namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration {
    public enum ChooseRegionMessageState {
        RegionNotSelected = 0,
        SelectedAutomatically,
        Selected
    }
}
