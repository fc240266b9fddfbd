/*
 * Represents one anti-bridging list row: a connection type fixed at construction plus the switch
 * and check state inherited from the base class, with every row counting as valid.
 */
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.AntiBridging;

public class ConnectionTypeViewModel : SwitchableAndCheckableListItemBase
{
	public NetworkConnectionType ConnectionType { get; }

	public ConnectionTypeViewModel(NetworkConnectionType connectionType)
	{
		ConnectionType = connectionType;
	}

	public override bool IsValid()
	{
		return true;
	}
}
