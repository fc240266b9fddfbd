/*
 * Code-behind for a notification window that moves itself near the top-right screen corner once
 * loaded and can be dragged with the left mouse button.
 */
#nullable enable
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NorveVia.Kis.UI.GamingMode.Service;

namespace NorveVia.Kis.UI.GamingMode.View
{
    public partial class GamingModeNotificationView : Window
    {
        public GamingModeNotificationView()
        {
            InitializeComponent();

            Loaded += (o, e) =>
            {
                this.ShowNearTopRightCorner();
            };

            MouseLeftButtonDown += (o, e) =>
            {
                // WPF's DragMove needs the left button to be down, so the state is checked first.
                if (Mouse.LeftButton == MouseButtonState.Pressed)
                {
                    DragMove();
                }
            };
        }
    }
}
