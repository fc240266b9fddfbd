/*
 * Code-behind for a TreeListBox subclass; its constructor does nothing but load its XAML-declared
 * content.
 */
using System.Windows;

namespace NorveVia.Kes.UI.Settings.View.Protection.EnterpriseApplicationControl.Controls.ListBox
{
    public partial class KlCategoryCriteriaListBox : NorveVia.UI.Core.Visuals.Controls.TreeListBox.TreeListBox
    {
        public KlCategoryCriteriaListBox() { InitializeComponent(); }
    }
}
