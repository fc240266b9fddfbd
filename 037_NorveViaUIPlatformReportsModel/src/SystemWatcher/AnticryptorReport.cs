using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.SystemWatcher
{
    /// <summary>
    /// Record for statistics processing.
    /// </summary>
    [Table("AntiCryptorReport_raw_View")]
    public sealed class AnticryptorReport : ApplicationDetectObjectInfoReport
    {
        
    }
}
