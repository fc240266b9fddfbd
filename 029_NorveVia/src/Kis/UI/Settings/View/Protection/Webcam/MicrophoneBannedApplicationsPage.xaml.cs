/*
 * Code-behind for a plain UserControl page listing applications. Its constructor only loads the
 * XAML-defined layout, with no extra logic.
 */
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Markup;

namespace NorveVia.Kis.UI.Settings.View.Protection.Webcam;

public partial class MicrophoneBannedApplicationsPage : UserControl, IComponentConnector
{
	public MicrophoneBannedApplicationsPage()
	{
		InitializeComponent();
	}
}
