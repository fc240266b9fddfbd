/*
 * Parental control website categories, numbered implicitly from Unknown 0 to News 16; the trailing
 * comments repeat those values, so inserting a member makes them wrong.
 */
namespace NorveVia.Kis.UI.ParentalControl.Service
{
    public enum UIWebsitesCategory
    {
        Unknown, // 0
        Adult, // 1
        Sexuality, // 2
        SexuallyExplicit, // 3
        SoftwareAudioAndVideo, // 4
        AlcoholTobaccoDrugs, // 5
        Violence, // 6
        Profanity, // 7
        Weapons, // 8
        Gambling, // 9
        InternetMedia, // 10
        ECommerce, // 11
        Redirect, // 12
        Games, // 13
        Job, // 14
        Religion, // 15
        News, // 16
    }
}
