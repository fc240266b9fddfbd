/*
 * Code-behind for the region list view; it only loads its markup.
 */
namespace NorveVia.Ksde.UI.Ucp.View;

public partial class UcpRegistrationFormRegionListView
{
    public UcpRegistrationFormRegionListView()
    {
        InitializeComponent();
    }
}
