namespace NorveVia.Kis.UI.ApplicationControl.Enums
{
    /// <summary>
    /// Состояние (разрешен, заблокирован или по умолчанию) модуля
    /// для конкретной программы
    /// </summary>
    public enum ModuleState
    {
        /// <summary>
        /// Zero is Default, so an uninitialised value reads as no explicit choice.
        /// </summary>
        Default = 0, 
        Allowed,
        Blocked
    }
}
