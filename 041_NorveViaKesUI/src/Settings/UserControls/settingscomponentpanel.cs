/*
 * Extends a button with four display properties for a settings component. They are a status from
 * ComponentStatusProvider, a flag for whether a status applies, a title and a description. This
 * class only stores them; how they appear depends on the style or template applied to the button.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
using ComponentStatusProvider = NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Settings.UserControls
{
    public class SettingsComponentPanel : Button
    {
        #region Fields

        /// <summary>
        /// No metadata is given, so Status starts at the default value of its type until something
        /// sets it.
        /// </summary>
        public static readonly DependencyProperty StatusProperty = DependencyProperty.Register(
            nameof(Status),
            typeof(ComponentStatusProvider.Status),
            typeof(SettingsComponentPanel));

        /// <summary>
        /// HasStatus defaults to false and is independent of Status. Nothing here keeps the two in
        /// step, so callers set both.
        /// </summary>
        public static readonly DependencyProperty HasStatusProperty = DependencyProperty.Register(
            nameof(HasStatus),
            typeof(bool),
            typeof(SettingsComponentPanel));

        /// <summary>
        /// Title and Description have no default metadata and read null until they are set.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            nameof(Title),
            typeof(string),
            typeof(SettingsComponentPanel));

        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register(
            nameof(Description),
            typeof(string),
            typeof(SettingsComponentPanel));

        #endregion

        #region Public non-static properties

        public ComponentStatusProvider.Status Status
        {
            get
            {
                return (ComponentStatusProvider.Status)GetValue(StatusProperty);
            }

            set
            {
                SetValue(StatusProperty, value);
            }
        }

        public bool HasStatus
        {
            get
            {
                return (bool)GetValue(HasStatusProperty);
            }

            set
            {
                SetValue(HasStatusProperty, value);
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

        public string Description
        {
            get
            {
                return (string)GetValue(DescriptionProperty);
            }

            set
            {
                SetValue(DescriptionProperty, value);
            }
        }

        #endregion
    }
}
