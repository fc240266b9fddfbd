namespace NorveVia.Kis.UI.ApplicationControl.Enums
{
    /// <summary>
    /// Варианты отображения доступных для правила компонент программ
    /// </summary>
    public enum ModuleListDisplayMode
    {
       /// <summary>
        /// Без группировки
        /// </summary>
        PlainList,
        /// <summary>
        /// по продуктам
        /// </summary>
        GroupByProducts,
        /// <summary>
        /// по производителям
        /// </summary>
        GroupByVendors,
        /// <summary>
        /// по директориям
        /// </summary>
        GroupByDirectories
    }
}
