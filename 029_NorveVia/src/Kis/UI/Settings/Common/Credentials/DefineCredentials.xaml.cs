/*
 * Code-behind for a user control that loads its XAML layout and exposes a Caption dependency
 * property of type object, so any content can be bound as the caption.
 */
using System.Windows;
using System.Windows.Controls;


namespace NorveVia.Kis.UI.Settings.Common.Credentials;

public partial class DefineCredentials : UserControl
{
	public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register("Caption", typeof(object), typeof(DefineCredentials));

	public DefineCredentials()
	{
		InitializeComponent();
	}

	public object Caption
	{
		get
		{
			return GetValue(CaptionProperty);
		}
		set
		{
			SetValue(CaptionProperty, value);
		}
	}
}
