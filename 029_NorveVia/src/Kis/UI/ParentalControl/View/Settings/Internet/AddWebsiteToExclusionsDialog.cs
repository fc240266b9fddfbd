/*
 * Dialog window that builds its markup, then registers itself with the password-protected areas
 * controller as a secondary window.
 */
using System.Windows;
using NorveVia.Kis.UI.Services.Password;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.ParentalControl.View.Settings.Internet;

public partial class AddWebsiteToExclusionsDialog: Window
{
  public AddWebsiteToExclusionsDialog(PasswordProtectedAreasController protectedAreasController)
  {
    Guard.ArgumentIsNotNull(protectedAreasController, null, nameof(protectedAreasController));
    InitializeComponent();
    // Registration runs after InitializeComponent, so the controller receives a fully built
    // window.
    protectedAreasController.RegisterSecondaryWindow(this);
  }
}
