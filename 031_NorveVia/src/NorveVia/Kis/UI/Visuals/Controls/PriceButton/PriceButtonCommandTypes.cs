namespace NorveVia.Kis.UI.Visuals.Controls.PriceButton
{
    /// <summary>
    /// The command names of the offer price button: the purchase link type of an action picks one
    /// (PurchaseLinkTypeExtensions.ToPriceButtonCommandType). None, which a button without an action
    /// shows, is the default command.
    /// </summary>
    public enum PriceButtonCommandTypes
    {
        Default,
        UseShareCode,
        AssociateWithAccount,
        Continue,
        None = Default
    }
}
