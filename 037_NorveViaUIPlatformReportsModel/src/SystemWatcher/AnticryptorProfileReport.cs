using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB;
using LinqToDB.Mapping;

#nullable disable

namespace NorveVia.UI.Platform.Reports.Model.SystemWatcher
{
    /// <summary>
    /// Отчет профиля антикриптора.
    /// </summary>
    [Table("AntiCryptorProfileReport_raw_View")]
    public sealed class AnticryptorProfileReport : BaseAvProfileReportEvent
    {
    }   
}
