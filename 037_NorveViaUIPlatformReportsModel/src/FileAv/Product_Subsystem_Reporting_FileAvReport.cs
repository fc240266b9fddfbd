/*
 * Declares the file antivirus report model. FileAvReport and FileAvProfileReport bind the
 * inherited detection and profile mappings to their views. FileAvProfileSettingsReport extends the
 * profile mapping with settings columns from its own view. FileAvReportEventUnion and
 * FileAvProvider plug these types into the generic union bases, and FileAvProvider only forwards
 * its database location to UnionProvider.
 */
using System.Diagnostics;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;
using ApplicationDetectObjectInfoReport = NorveVia.UI.Platform.Reports.Model.Common.Av.ApplicationDetectObjectInfoReport;

namespace NorveVia.UI.Platform.Reports.Model.FileAv
{
    public sealed class FileAvProvider
        : UnionProvider<FileAvReportEventUnion, FileAvReport, FileAvProfileReport, FileAvProfileSettingsReport>
    {
        public FileAvProvider( string dbLocation ) : base( dbLocation ) { }
    }

    [Table( Name = "FileAvReport_raw_View" )]
    public class FileAvReport : ApplicationDetectObjectInfoReport { }

    public sealed class FileAvReportEventUnion : TaskReportUnion<FileAvReport, FileAvProfileReport>
    {
        public FileAvReportEventUnion() : base() { }
    }

    [Table( Name = "FileAvProfileReport_raw_View" )]
    public class FileAvProfileReport : BaseAvProfileReportEvent { }

    [Table( Name = "FileAvProfileSettingsReport_raw_View" )]
    public sealed class FileAvProfileSettingsReport : FileAvProfileReport
    {
        [Column( Name = "settings.level" ), NotNull]          public SettingsLevel  SettingsLevel   { [DebuggerStepThrough] get; set; }
        [Column( Name = "settings.useIStreams" ), NotNull]    public bool           SettingsUseIStreams      { [DebuggerStepThrough] get; set; }
        [Column( Name = "settings.useIChecker" ), NotNull]    public bool           SettingsUseIChecker      { [DebuggerStepThrough] get; set; }
        [Column( Name = "settings.workingMode" ), NotNull]    public WorkingMode    WorkingMode     { [DebuggerStepThrough] get; set; }
        [Column( Name = "settings.scanAction" ), NotNull]     public ScanAction     ScanAction      { [DebuggerStepThrough] get; set; }
        [Column( Name = "settings.heuristicLevel" ), NotNull] public HeuristicLevel HeuristicLevel  { [DebuggerStepThrough] get; set; }
    }
}
