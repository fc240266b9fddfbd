using NorveVia.Platform.NativeInterop;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Settings.UserControls
{
	/// <summary>
	/// Lookless control that draws nothing itself and gets its visual tree from a style found by
	/// its own type key.
	/// </summary>
	public class SettingsComponentLevel : Control
	{
		/// <summary>
		/// Assigned once in the static constructor, before any instance exists.
		/// </summary>
		public static DependencyProperty SecurityLevelProperty;

		public static DependencyProperty RestoreDefaultsCommandProperty;

		public SettingsSecurityLevel SecurityLevel
		{
			get
			{
				return (SettingsSecurityLevel)GetValue(SecurityLevelProperty);
			}
			set
			{
				SetValue(SecurityLevelProperty, value);
			}
		}

		public ICommand RestoreDefaultsCommand
		{
			get
			{
				return (ICommand)GetValue(RestoreDefaultsCommandProperty);
			}
			set
			{
				SetValue(RestoreDefaultsCommandProperty, value);
			}
		}

		static SettingsComponentLevel()
		{
			// Two-way by default, so a plain binding writes the user's chosen level back to its
			// source. Unset, it reads as default(SettingsSecurityLevel).
			SecurityLevelProperty = DependencyProperty.Register("SecurityLevel", typeof(SettingsSecurityLevel), typeof(SettingsComponentLevel), new FrameworkPropertyMetadata(default(SettingsSecurityLevel), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
			RestoreDefaultsCommandProperty = DependencyProperty.Register("RestoreDefaultsCommand", typeof(ICommand), typeof(SettingsComponentLevel));
			// Makes WPF look up the theme style keyed by this type instead of the one for Control.
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(SettingsComponentLevel), new FrameworkPropertyMetadata(typeof(SettingsComponentLevel)));
		}
	}
}
