/*
 * Code-behind for a WPF user control. The constructor only loads its XAML layout through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Framework.Controls.VisualState;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Navigation;

namespace NorveVia.Kis.UI.Migration.UserControls
{
    public sealed partial class ExtendProtectionPanel : UserControl
    {
        public ExtendProtectionPanel()
        {
            InitializeComponent();
        }
    }
}
