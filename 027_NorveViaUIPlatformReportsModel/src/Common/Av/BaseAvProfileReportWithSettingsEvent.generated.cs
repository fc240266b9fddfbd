using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

namespace NorveVia.UI.Platform.Reports.Model.Common.Av
{
#region [Generated code]
    /// <summary>
    /// Содержит данные о срабатывании антивируса в версиях продукта, в которых была введена доработка журнала AV (>=15.0).
    /// </summary>
    public abstract class BaseAvProfileReportWithSettingsEvent : BaseAvProfileReportEvent
    {
        /// <summary>
        /// Уровень действия, которое было указано в настройках перед срабатываением антивируса (пользовательские/системные настройки).
        /// </summary>
        [NotNull]
        [Column(@"settings.level")]
        public SettingsLevel SettingsLevel { get; set; }
    }
#endregion
}
