using System.Windows.Controls;

namespace NorveVia.Kis.UI.NotificationCenter.View
{
	/// <summary>
	/// Interaction logic for NotificationCenterActiveThreats.xaml
	/// </summary>
	public partial class NotificationCenterActiveThreats : UserControl
	{
		/// <summary>
		/// The markup declares no content, so the control shows nothing by itself.
		/// </summary>
		public NotificationCenterActiveThreats()
		{
			InitializeComponent();
		}
	}
}
