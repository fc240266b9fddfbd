namespace NorveVia.Platform.UI.Shell.Services.ProductFeatures
{
    /// <summary>
    /// Describes the mode in which promo cards could be shown for a feature
    /// </summary>
    public enum FeaturePromoMode
    {
        /// <summary>
        /// Do not show the card to the user.
        /// </summary>
        None,

        /// <summary>
        /// Injects a card with the promotion.
        /// </summary>
        Promotion,

        /// <summary>
        /// Injects a card with a description of the limitations.
        /// </summary>
        LimitedAccess,

    }
}
