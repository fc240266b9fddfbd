/*
 * Window code-behind that only loads its XAML-defined layout on construction.
 */
using System.Windows;

namespace NorveVia.Kes.UI.Agreements.Eula.View
{
	public partial class KesEulaAgreementView : Window
	{
		public KesEulaAgreementView()
		{
			InitializeComponent();
		}
	}
}
