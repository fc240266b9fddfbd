/*
 * Kinds of story; Unknown is the zero default, and each of the other kinds has its slides in
 * StoryStage.
 */
namespace NorveVia.Ksde.UI.Ipm.ViewModel.Stories
{
    public enum StoryType
    {
        Unknown,
        SecureAccess,
        WebProtection,
        Gaming,
        Journey,
        Cinema
    }
}
