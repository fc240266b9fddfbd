namespace NorveVia.Ksde.UI.Visuals
{
    /// <summary>
    /// Определяет перечень возможных состояний важности визуальной подсказки
    /// </summary>
    public enum Severity
    {
        /// <summary>
        /// Unknown is -1, so Info is 0 and is the default value of the enum.
        /// </summary>
        Unknown = -1,
        Info,
        Warning,
        Critical
    }
}
