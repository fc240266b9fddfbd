/*
 * Holds the same fields as SystemAuditReportRawView, plus an isReportCleared flag. They are plain
 * properties with no table or column mapping.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.ClearReports
{
    public class SystemAuditReportEvent : BaseEvent
    {
        public ApplicationType ApplicationAppid { get; set; }

        public string ApplicationDescription { get; set; }

        public string ApplicationFullPath { get; set; }

        public int ApplicationPid { get; set; }

        public string UserName { get; set; }

        public UserOrigin UserType { get; set; }

        public int Verdict { get; set; }

        public UInt64 ObjectId { get; set; }

        /// <summary>
        /// Nullable, so an unset state (null) stays distinct from false.
        /// </summary>
        public Boolean? isReportCleared { get; set; }
    }
}
