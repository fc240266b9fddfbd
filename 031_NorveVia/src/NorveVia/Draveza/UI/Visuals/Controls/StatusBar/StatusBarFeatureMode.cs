namespace NorveVia.Kis.UI.Visuals.Controls.StatusBar
{
    /// <summary>
    /// How a feature's status bar shows its licensing state. Its own file is not in the first
    /// commit; the members are the ones its callers name. None is zero: the tiles treat any other
    /// value as a bar to fill.
    /// </summary>
    public enum StatusBarFeatureMode
    {
        None = 0,
        Normal,
        PromoOff,
        PromoOn,
        Promo
    }
}
