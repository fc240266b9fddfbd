/*
 * Holds an ICommand in a dependency property; the HTML link handler gets these by link key and
 * runs Source only when CanExecute(null) is true.
 */
using System.Windows;
using System.Windows.Input;
namespace NorveVia.UI.Core.Visuals.Converters.HtmlConverter
{
	/// <summary>
	/// </summary>
	public class ResourceCommand : DependencyObject
	{
		#region Constants

				/// <summary>
				/// Registered without a default, so Source stays null until it is set or bound.
				/// </summary>
				public static readonly DependencyProperty SourceProperty =
				  DependencyProperty.Register("Source", typeof(ICommand), typeof(ResourceCommand));

		#endregion Constants

		#region Properties, Indexers

				public ICommand Source
				{
					get { return (ICommand)GetValue(SourceProperty); }
					set { SetValue(SourceProperty, value); }
				}

		#endregion Properties, Indexers

		#region Functions

		#endregion Functions
	}
}
