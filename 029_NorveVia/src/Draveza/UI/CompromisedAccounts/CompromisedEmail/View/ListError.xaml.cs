/*
 * Code-behind for the ListError user control. Its constructor only builds the content declared in
 * ListError.xaml.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Framework.UiKit.LANROTOR.Controls;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.View
{
    /// <summary>
    /// Interaction logic for ListError.xaml
    /// </summary>
    public partial class ListError : UserControl
    {
        public ListError()
        {
            InitializeComponent();
        }
    }
}
