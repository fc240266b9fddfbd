/*
 * Six balloon kinds, implicitly numbered zero to five in declaration order.
 */
namespace NorveVia.Kis.UI.Balloons.ViewModel.TaskBalloons
{
    public enum ParentalControlBalloonType
    {
        SocialNetwork,
        AppControl,
        PersonalInfo, 
        WebSite, 
        FileDownload,
        InternetUsage,
    }
}
