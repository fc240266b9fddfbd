using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Diagnostics
{
	/// <summary>
	/// Attached dependency properties controlling whether and how an element contributes
	/// to the visual tree descriptor produced by <see cref="IVisualTreeDescriptorService"/>.
	/// </summary>
	public static class VisualTreeDescriptorProps
	{
		/// <summary>
		/// The name of the descriptor element, used to disambiguate sibling elements sharing
		/// the same type.
		/// </summary>
		public static readonly DependencyProperty NameProperty =
			DependencyProperty.RegisterAttached("Name", typeof(string), typeof(VisualTreeDescriptorProps),
				new PropertyMetadata(null));

		/// <summary>
		/// Arbitrary information appended to the descriptor element tag.
		/// </summary>
		public static readonly DependencyProperty InfoProperty =
			DependencyProperty.RegisterAttached("Info", typeof(string), typeof(VisualTreeDescriptorProps),
				new PropertyMetadata(null));

		/// <summary>
		/// Defines whether the element is included into a visual tree descriptor.
		/// </summary>
		public static readonly DependencyProperty PolicyProperty =
			DependencyProperty.RegisterAttached("Policy", typeof(VisualTreeDescriptorPolicy), typeof(VisualTreeDescriptorProps),
				new PropertyMetadata(VisualTreeDescriptorPolicy.Auto));

		/// <summary>Gets the value of the <see cref="NameProperty"/> dependency property.</summary>
		public static string GetName(DependencyObject obj)
		{
			return (string)obj.GetValue(NameProperty);
		}

		/// <summary>Sets the value of the <see cref="NameProperty"/> dependency property.</summary>
		public static void SetName(DependencyObject obj, string value)
		{
			obj.SetValue(NameProperty, value);
		}

		/// <summary>Gets the value of the <see cref="InfoProperty"/> dependency property.</summary>
		public static string GetInfo(DependencyObject obj)
		{
			return (string)obj.GetValue(InfoProperty);
		}

		/// <summary>Sets the value of the <see cref="InfoProperty"/> dependency property.</summary>
		public static void SetInfo(DependencyObject obj, string value)
		{
			obj.SetValue(InfoProperty, value);
		}

		/// <summary>Gets the value of the <see cref="PolicyProperty"/> dependency property.</summary>
		public static VisualTreeDescriptorPolicy GetPolicy(DependencyObject obj)
		{
			return (VisualTreeDescriptorPolicy)obj.GetValue(PolicyProperty);
		}

		/// <summary>Sets the value of the <see cref="PolicyProperty"/> dependency property.</summary>
		public static void SetPolicy(DependencyObject obj, VisualTreeDescriptorPolicy value)
		{
			obj.SetValue(PolicyProperty, value);
		}
	}
}
