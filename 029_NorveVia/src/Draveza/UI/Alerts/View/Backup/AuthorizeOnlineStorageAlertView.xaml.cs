/*
 * Code-behind for a WPF alert control whose markup binds to the AuthorizeOnlineStorageViewModel
 * given to the constructor.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Backup.ViewModel.Storages.Alerts;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View.Backup
{
    public sealed partial class AuthorizeOnlineStorageAlertView : UserControl
    {
        public AuthorizeOnlineStorageAlertView(AuthorizeOnlineStorageViewModel context)
        {
            Guard.ArgumentIsNotNull(context, nameof(context));

            InitializeComponent();
            // This is assigned after InitializeComponent, so the bindings the markup already
            // created re-evaluate against this view model.
            DataContext = context;
        }
    }
}
