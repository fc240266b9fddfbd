namespace NorveVia.Kart.UI.MainWindow.Feedback
{
    /// <summary>
    /// None stands for no rating, so OneStar through FiveStars have values 1 to 5. Terrible is the
    /// highest low rating and Satisfactory the lowest positive one.
    /// </summary>
    public enum FeedbackRating
    {
        None,
        OneStar,
        TwoStars,
        ThreeStars,
        FourStars,
        FiveStars,
        Terrible = TwoStars,
        Satisfactory = ThreeStars,
    }

    public enum FeedbackType
    {
        Positive,
        Negative,
    }
}
