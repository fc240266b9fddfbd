namespace NorveVia.Kis.UI.ApplicationControl.Enums
{
    /// <summary>
    /// Поле access_mode в структуре DRALAZO_HIPS_RULE_ITEM
    /// </summary>
    public enum HipsRuleAccessFlags : int
    {
        // В общем случае значение 0 означает
        // 0 - HIPS_ALLOW_READ // Поле "access" - доступ на чтение разрешен
        // 0 - HIPS_ALLOW_WRITE // Поле "access" - доступ на запись разрешен
        // 0 - HIPS_ALLOW_CREATE // Поле "access" - доступ на создание разрешен
        // 0 - HIPS_ALLOW_DELETE // Поле "access" - доступ на удаление разрешен        

        AllowRead = 0,
        /// <summary>
        /// All Allow values equal zero, so they are aliases. A mode with no Ask or Block bit set
        /// means full access.
        /// </summary>
        AllowWrite = 0,
        AllowCreate = 0,
        AllowDelete = 0,
        AllowAll = 0,

        /// <summary>
        /// Each access kind has its own hex digit: write 0x1, read 0x10, create 0x100, delete
        /// 0x1000. Ask sets 1 in that digit and Block sets 3, so a Block value also contains its
        /// Ask bit. Compare the whole digit, for example 0x3 versus 0x1.
        /// </summary>
        AskRead = 0x10,
        AskWrite = 0x1,
        AskCreate = 0x100,
        AskDelete = 0x1000,
        /// <summary>
        /// 0x1111 is the four Ask bits combined.
        /// </summary>
        AskAll = 0x1111,
        BlockRead = 0x30,
        BlockWrite = 0x3,
        BlockCreate = 0x300,
        BlockDelete = 0x3000,
        BlockAll = 0x3333,
    }
}
