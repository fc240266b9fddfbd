namespace NorveVia.UI.Platform.Reports.Model.SystemWatcher
{
    /// <summary>
    /// Данные отчёта для UI антикриптора.
    /// </summary>
    public sealed class AnticryptorProvider : BaseSwProvider<AnticryptorReport, AnticryptorProfileReport>
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="dbLocation">Адрес хранилища.</param>
        public AnticryptorProvider(string dbLocation)
            : base(dbLocation)
        {
        }
    }
}
