/*
 * Enumerations for feedback: a star rating and a positive or negative type. None is value 0, so an
 * unset rating defaults to it.
 */
namespace NorveVia.Kart.UI.MainWindow.Feedback
{
    public enum FeedbackRating
    {
        None,
        OneStar,
        TwoStars,
        ThreeStars,
        FourStars,
        FiveStars,
    }

    public enum FeedbackType
    {
        Positive,
        Negative,
    }
}
