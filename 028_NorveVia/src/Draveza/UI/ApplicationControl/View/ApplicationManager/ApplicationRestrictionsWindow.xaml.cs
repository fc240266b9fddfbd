/*
 * Window whose code-behind only loads its XAML markup; its constructor takes no dependencies.
 */
using NorveVia.Kis.UI.Services.Password;
using NorveVia.UI.Framework.Guards;

using System.Windows;

namespace NorveVia.Kis.UI.ApplicationControl.View.ApplicationManager
{
    public partial class ApplicationRestrictionsWindow : Window
    {
        public ApplicationRestrictionsWindow()
        {
            InitializeComponent();
        }
    }
}
