/*
 * Declares a string attached property that tags a visual element with a section name, read and
 * written through the static accessors.
 */
using System.Windows;

namespace NorveVia.Ksde.UI.Services.ViewNavigation.Behaviors
{
	public sealed class NamedVisualSectionAttachedBehavior
	{
		public static readonly DependencyProperty SectionNameProperty = 
            DependencyProperty.RegisterAttached("SectionName", typeof(string), typeof(NamedVisualSectionAttachedBehavior), new PropertyMetadata(null));

		public static string GetSectionName(DependencyObject obj)
		{
			return (string)obj.GetValue(SectionNameProperty);
		}

		public static void SetSectionName(DependencyObject obj, string value)
		{
			obj.SetValue(SectionNameProperty, value);
		}
	}
}
