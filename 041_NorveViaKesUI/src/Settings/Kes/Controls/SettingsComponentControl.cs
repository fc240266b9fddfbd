/*
 * Declares a WPF control that exposes a component name, a description and a command that opens a
 * settings page. Each is a dependency property, so values can come from bindings, styles or
 * templates. The control holds these values for its template to display and use.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NorveVia.Kis.UI.Core;
using NorveVia.Kis.UI.Core.TaskCondition;
using NorveVia.Kis.UI.LicenseRestrictions.ViewModel;
using NorveVia.Kis.UI.Settings.Localization;
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Settings.Utils;
using NorveVia.UI.Framework.Controls.Converters;
using NorveVia.UI.Platform.Services.Utils;

namespace NorveVia.Kes.UI.Settings.Kes.Controls
{
    public class SettingsComponentControl : System.Windows.Controls.Control
    {
        /// <summary>
        /// These wrappers must only call GetValue and SetValue, because bindings and styles write
        /// through the property system and skip the CLR setter.
        /// </summary>
        public string ComponentName
        {
            get => (string)GetValue(ComponentNameProperty);
            set => SetValue(ComponentNameProperty, value);
        }

        public string Description
        {
            get => (string)GetValue(DescriptionProperty);
            set => SetValue(DescriptionProperty, value);
        }

        /// <summary>
        /// The control only stores this command. Running it depends on an element in the template
        /// that binds to it.
        /// </summary>
        public ICommand ShowSettingsPageCommand
        {
            get => (ICommand)GetValue(ShowSettingsPageCommandProperty);
            set => SetValue(ShowSettingsPageCommandProperty, value);
        }

        /// <summary>
        /// These are registered without PropertyMetadata, so each default is null and no change
        /// callback runs when a value is set.
        /// </summary>
        public static readonly DependencyProperty ComponentNameProperty = DependencyProperty.Register(
            nameof(ComponentName), typeof(string), typeof(SettingsComponentControl));
        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register(
            nameof(Description), typeof(string), typeof(SettingsComponentControl));
        public static readonly DependencyProperty ShowSettingsPageCommandProperty = DependencyProperty.Register(
            nameof(ShowSettingsPageCommand), typeof(ICommand), typeof(SettingsComponentControl));
    }
}
