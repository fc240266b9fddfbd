namespace NorveVia.Kis.UI.FocusedMode
{
    /// <summary>
    /// Продолжительность включения фокусированного режима
    /// </summary>
    public enum TurnOnFocusedModeDuration : uint
    {
        /// <summary>
        /// Values are minutes: OneHour is 60 and FourHours is 4 × 60 = 240. The underlying type is
        /// uint.
        /// </summary>
        OneHour = 60,
        TwoHours = 120,
        ThreeHours = 180,
        FourHours = 240
    }
}
