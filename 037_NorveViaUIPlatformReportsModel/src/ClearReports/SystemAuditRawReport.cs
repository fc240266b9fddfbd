/*
 * Maps rows of a system audit view and a system record table to objects through LinqToDB
 * attributes. The audit class adds application, user, verdict and object fields to the columns
 * inherited from BaseEvent. The second class holds only a date-time text and a version text.
 */
using System;
using System.Diagnostics;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.ClearReports
{
    [Table(Name = "SystemAuditBaseReport_raw_View")]
    public class SystemAuditReportRawView : BaseEvent
    {
        /// <summary>
        /// Dotted names such as application.appid are the literal column names in the view. NotNull
        /// marks each mapped column as non-nullable.
        /// </summary>
        [Column(Name = "application.appid"), NotNull] public ApplicationType  ApplicationAppid       { [DebuggerStepThrough] get; set; }
        [Column(Name = "application.description"), NotNull] public string ApplicationDescription { [DebuggerStepThrough] get; set; }
        [Column(Name = "application.fullPath"), NotNull] public string ApplicationFullPath { [DebuggerStepThrough] get; set; }
        [Column(Name = "application.pid"), NotNull] public int ApplicationPid { [DebuggerStepThrough] get; set; }
        [Column(Name = "user.name"), NotNull] public string UserName { [DebuggerStepThrough] get; set; }
        [Column(Name = "user.type"), NotNull] public UserOrigin UserType { [DebuggerStepThrough] get; set; }
        [Column(Name = "verdict"), NotNull] public int Verdict { [DebuggerStepThrough] get; set; }
        [Column(Name = "objectId"), NotNull] public UInt64 ObjectId { [DebuggerStepThrough] get; set; }
    }
    
    [Table(Name = "__ReportSystemTable___raw")]
    public sealed class SystemTableRecord 
    {
        /// <summary>
        /// The date-time is kept as text rather than a DateTime, so this mapping does no parsing.
        /// </summary>
        [Column(Name = "datetime"), NotNull] public string DateTimeStr { [DebuggerStepThrough] get; set; }
        [Column(Name = "version"), NotNull] public string Version { [DebuggerStepThrough] get; set; }
    }
}
