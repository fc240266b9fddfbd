using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.Visuals.Controls.DoubleFlagPicker
{
    /// <summary>
    /// Template part of RegionChooseButton that shows the flags of a region reached through a transit
    /// region; the button binds its region to <see cref="Region"/>.
    /// </summary>
    public class DoubleFlagPicker : Control
    {
        public static readonly DependencyProperty RegionProperty =
            DependencyProperty.Register(nameof(Region), typeof(string), typeof(DoubleFlagPicker));

        public string Region
        {
            get => (string)GetValue(RegionProperty);
            set => SetValue(RegionProperty, value);
        }
    }
}
