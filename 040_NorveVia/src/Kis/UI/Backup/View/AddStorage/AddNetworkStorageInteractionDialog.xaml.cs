/*
 * Code-behind for the network storage interaction dialog; its constructor only loads the XAML
 * layout.
 */
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Kis.UI.Backup.View.AddStorage
{
	public sealed partial class AddNetworkStorageInteractionDialog
	{
		public AddNetworkStorageInteractionDialog()
		{
			InitializeComponent();
		}
	}
}
