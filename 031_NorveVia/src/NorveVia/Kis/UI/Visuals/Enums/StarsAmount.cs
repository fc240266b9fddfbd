namespace NorveVia.Kis.UI.Visuals.Enums
{
    /// <summary>
    /// A star rating. Null means no star is chosen; the others are the number of stars, which the
    /// feedback senders pass on as a byte.
    /// </summary>
    public enum StarsAmount
    {
        Null = 0,
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4,
        Five = 5
    }
}
