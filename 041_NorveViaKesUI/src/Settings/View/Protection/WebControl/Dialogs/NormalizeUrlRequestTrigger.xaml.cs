/*
 * Code-behind whose constructor only loads the XAML markup through InitializeComponent; the XAML
 * root sets the base type.
 */
using System.Windows;

using NorveVia.UI.Framework.UiKit;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kes.UI.Settings.View.Protection.WebControl.Dialogs
{
	public partial class NormalizeUrlRequestTrigger
	{
		public NormalizeUrlRequestTrigger()
		{
			InitializeComponent();
		}
	}
}
