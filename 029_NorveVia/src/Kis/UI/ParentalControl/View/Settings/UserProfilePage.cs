/*
 * Page control whose only code loads its markup-defined layout.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.ParentalControl.View.Settings;

public partial class UserProfilePage: UserControl
{
  public UserProfilePage()
  {
    InitializeComponent();
  }
}
