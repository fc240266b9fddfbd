/*
 * Code-behind for a sealed ConfirmationSettingsControl page; the constructor only loads its XAML
 * layout, and no event handlers or other logic live here.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.EventArguments;
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Kes.UI.Settings.View.Protection.BehaviourDetection
{
    public sealed partial class BehaviourDetectionSettingsPage : ConfirmationSettingsControl
    {
        public BehaviourDetectionSettingsPage()
        {
            InitializeComponent();
        }
    }
}
