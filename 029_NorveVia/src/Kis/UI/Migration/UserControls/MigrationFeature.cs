/*
 * Defines a WPF control that holds a caption, a description and an icon style as dependency
 * properties, so a theme template can bind to them and supply its whole look.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Migration.UserControls
{
	public sealed class MigrationFeature : Control
	{
		static MigrationFeature()
		{
			// Registered without metadata, so each property defaults to null and has no change
			// callback.
			MigrationFeature.DescriptionProperty = DependencyProperty.Register("Description", typeof(string), typeof(MigrationFeature));
			MigrationFeature.CaptionProperty = DependencyProperty.Register("Caption", typeof(string), typeof(MigrationFeature));
			MigrationFeature.IconStyleProperty = DependencyProperty.Register("IconStyle", typeof(Style), typeof(MigrationFeature));
			// Points the default style lookup at this type, so theme resources must provide a
			// style keyed by it; otherwise the control has no template and draws nothing.
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(MigrationFeature), new FrameworkPropertyMetadata(typeof(MigrationFeature)));
		}

		public string Description
		{
			get
			{
				return (base.GetValue(MigrationFeature.DescriptionProperty) as string);
			}
			set
			{
				base.SetValue(MigrationFeature.DescriptionProperty, value);
			}
		}

		public string Caption
		{
			get
			{
				return (base.GetValue(MigrationFeature.CaptionProperty) as string);
			}
			set
			{
				base.SetValue(MigrationFeature.CaptionProperty, value);
			}
		}

		public Style IconStyle
		{
			get
			{
				return (base.GetValue(MigrationFeature.IconStyleProperty) as Style);
			}
			set
			{
				base.SetValue(MigrationFeature.IconStyleProperty, value);
			}
		}

		public static readonly DependencyProperty DescriptionProperty;

		public static readonly DependencyProperty CaptionProperty;

		public static readonly DependencyProperty IconStyleProperty;
	}
}
