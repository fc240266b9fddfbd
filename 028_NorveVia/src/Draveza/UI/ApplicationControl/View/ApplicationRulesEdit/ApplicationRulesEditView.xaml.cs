/*
 * Window that checks its controller argument, builds its XAML content, then registers itself with
 * that controller as a secondary window.
 */
using System.Windows;

using NorveVia.Kis.UI.Services.Password;

using NorveVia.UI.Framework.Guards;


namespace NorveVia.Kis.UI.ApplicationControl.View.ApplicationRulesEdit
{
    public partial class ApplicationRulesEditView : Window
    {
        public ApplicationRulesEditView(PasswordProtectedAreasController protectedAreasController)
        {
            Guard.ArgumentIsNotNull(protectedAreasController);
            InitializeComponent();
            // Comes after InitializeComponent, so the registered window is already built.
            protectedAreasController.RegisterSecondaryWindow(this);
        }
    }
}
