/*
 * Interaction payload for the region restriction notification, carrying a command and a
 * button-visibility flag.
 */
using NorveVia.UI.Framework.UiKit.Interactivity;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Vpn.AdvancedSettings.ViewModel
{
    public class RegionRestrictionNotificationViewModel : InteractionObject
    {
        public ICommand RemoveRestrictionCommand { get; private set; }

        public bool IsRemoveRestrictionButtonVisible { get; private set; }
    }
}
