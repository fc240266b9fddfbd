/*
 * Code-behind for a user control that shows a weekly schedule together with its name. Both are
 * exposed as dependency properties that bind two way by default, so edits in the control reach the
 * bound source.
 */
using NorveVia.Kis.UI.ParentalControl.UserControls.WeekScheduleControl;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Settings.UserControls
{
    public partial class NamedScheduleControl : UserControl
    {
        #region Fields

        public static readonly DependencyProperty ScheduleNameProperty = DependencyProperty.Register(
            nameof(ScheduleName),
            typeof(string),
            typeof(NamedScheduleControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Holds a WeekScheduleSettings reference. The two-way default pushes back to the source
        /// only when this property is replaced, not when members of the object change.
        /// </summary>
        public static readonly DependencyProperty SettingsProperty = DependencyProperty.Register(
            nameof(Settings),
            typeof(WeekScheduleSettings),
            typeof(NamedScheduleControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        #endregion

        #region Constructors / Destructors

        public NamedScheduleControl()
        {
            // Loads the XAML part. The dependency properties are registered statically, so they
            // already exist while it runs.
            InitializeComponent();
        }

        #endregion

        #region Public non-static properties

        public string ScheduleName
        {
            get
            {
                return (string)GetValue(ScheduleNameProperty);
            }

            set
            {
                SetValue(ScheduleNameProperty, value);
            }
        }

        public WeekScheduleSettings Settings
        {
            get
            {
                return (WeekScheduleSettings)GetValue(SettingsProperty);
            }

            set
            {
                SetValue(SettingsProperty, value);
            }
        }

        #endregion
    }
}
