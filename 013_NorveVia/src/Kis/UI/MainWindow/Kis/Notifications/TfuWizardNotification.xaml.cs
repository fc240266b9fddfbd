/*
 * Code-behind for the TfuWizardNotification view; its only job is to build the XAML-defined visual
 * tree when the control is created.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.MainWindow.Kis.Notifications;

/// <summary>
/// Interaction logic for TfuWizardNotification.xaml
/// </summary>
public partial class TfuWizardNotification
{
	public TfuWizardNotification()
	{
		InitializeComponent();
	}
}
