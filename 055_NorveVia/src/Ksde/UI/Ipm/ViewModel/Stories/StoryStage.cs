/*
 * Slides of each story, prefixed by the story name: Gaming, Journey and Cinema have four slides,
 * while SecureAccess and WebProtection have three. Unknown is the zero default, and values follow
 * declaration order, so inserting a member shifts every later number.
 */
namespace NorveVia.Ksde.UI.Ipm.ViewModel.Stories
{
    public enum StoryStage
    {
        Unknown,
        GamingStorySlide1,
        GamingStorySlide2,
        GamingStorySlide3,
        GamingStorySlide4,
        JourneyStorySlide1,
        JourneyStorySlide2,
        JourneyStorySlide3,
        JourneyStorySlide4,
        CinemaStorySlide1,
        CinemaStorySlide2,
        CinemaStorySlide3,
        CinemaStorySlide4,
        SecureAccessStorySlide1,
        SecureAccessStorySlide2,
        SecureAccessStorySlide3,
        WebProtectionStorySlide1,
        WebProtectionStorySlide2,
        WebProtectionStorySlide3,
    }
}
