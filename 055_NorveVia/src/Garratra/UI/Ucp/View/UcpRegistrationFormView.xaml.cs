/*
 * Code-behind for the registration form view; it only loads markup.
 */
namespace NorveVia.Ksde.UI.Ucp.View;

public partial class UcpRegistrationFormView
{
    public UcpRegistrationFormView()
    {
        InitializeComponent();
    }
}
