/*
 * Dialog that reads a group name on OK and reports through DialogResult whether a non-blank name
 * was entered.
 */
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;

using System.Windows;

namespace NorveVia.Kis.UI.ApplicationControl.View.ApplicationManager
{
    public partial class NewApplicationGroupDialog : Window
    {
        public NewApplicationGroupDialog()
        {
            InitializeComponent();
            WindowIconManager.SetWindowIcon(this);
        }

        public string GroupName { get; set; }

        private void OnOk(object sender, RoutedEventArgs e)
        {
            GroupName = GroupNameTextBox.Text;
            var window = Window.GetWindow(this);
            Guard.ArgumentIsNotNull(window);

            // A name such as "  " gives false, while GroupName keeps the raw text; setting
            // DialogResult needs a window opened with ShowDialog.
            window.DialogResult = !string.IsNullOrWhiteSpace(GroupName);
            window.Close();
        }
    }
}
