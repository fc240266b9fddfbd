/*
 * Code-behind for a WPF user control that registers two dependency properties, Items and Title, so
 * a parent can set or bind them. The constructor loads the control's markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Protection.View
{
	public partial class KesComponentGroup : UserControl
	{
		/// <summary>
		/// Items is typed as object and registered without metadata, so it takes any value and
		/// defaults to null.
		/// </summary>
		public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register("Items", typeof(object), typeof(KesComponentGroup));

		public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(KesComponentGroup));

		public object Items
		{
			get
			{
				return GetValue(ItemsProperty);
			}
			set
			{
				SetValue(ItemsProperty, value);
			}
		}

		public string Title
		{
			get
			{
				return (string)GetValue(TitleProperty);
			}
			set
			{
				SetValue(TitleProperty, value);
			}
		}

		public KesComponentGroup()
		{
			InitializeComponent();
		}
	}
}
