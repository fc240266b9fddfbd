namespace NorveVia.Pure.RestoreTool.Common.Navigation
{
    /// <summary>
    /// Результат навигации view-представления.
    /// </summary>
    public sealed class ViewNavigationResult
    {
        /// <summary>
        /// Инициализирует новый <see cref="ViewNavigationResult"/>.
        /// </summary>
        public ViewNavigationResult(string targetUriFull, bool isActivePageChanged)
        {
            // Both values are stored as given, with no validation; the URI may be null or empty.
            TargetUriFull = targetUriFull;
            IsActivePageChanged = isActivePageChanged;
        }

        /// <summary>
        /// Полный URI цели навигации.
        /// </summary>
        public string TargetUriFull { get; }

        /// <summary>
        /// Изменилась ли активная страница.
        /// </summary>
        public bool IsActivePageChanged { get; }
    }
}
