using System.Windows.Controls;

namespace NorveVia.Kes.UI.Scan.Common.Controls
{
	/// <summary>
	/// Interaction logic for PlcTaskView.xaml
	/// </summary>
	public partial class PlcTaskView : UserControl
	{
		public PlcTaskView()
		{
			// Loads the markup layout; named elements stay null until this runs.
			InitializeComponent();
		}
	}
}
