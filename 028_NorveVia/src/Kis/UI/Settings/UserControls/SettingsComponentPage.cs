using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Settings.UserControls
{
    /// <summary>
    /// The settings page of one component: its caption and whether the component is enabled.
    /// The statistics registrars describe a page by these two properties.
    /// </summary>
    public class SettingsComponentPage : UserControl
    {
        #region Public properties

        public string Caption
        {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }

        public bool IsComponentEnabled
        {
            get { return (bool)GetValue(IsComponentEnabledProperty); }
            set { SetValue(IsComponentEnabledProperty, value); }
        }

        #endregion

        #region Public static and trivial fields

        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(string), typeof(SettingsComponentPage));

        public static readonly DependencyProperty IsComponentEnabledProperty =
            DependencyProperty.Register("IsComponentEnabled", typeof(bool), typeof(SettingsComponentPage));

        #endregion
    }
}
