/*
 * Uses the same numbers as WebsiteCategory's WebMail, SocialNets and Banks.
 */
namespace NorveVia.Platform.NativeInterop.Enums.PasswordControl;

public enum WebsiteCategoryId
{
    WebMail = 9, // eCategoryWebMail
    SocialNets = 11, // eCategorySocialNets
    Banks = 17, // eCategoryBanks
}
