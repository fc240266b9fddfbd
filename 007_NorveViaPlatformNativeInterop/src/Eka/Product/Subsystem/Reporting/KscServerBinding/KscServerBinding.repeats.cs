using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.NativeStructs;

// Moved out of Product.Subsystem.Reporting.KscServerBinding.cs: repeats of the fuller single-record
// files (AACReport.cs, OdsScanTaskFinishedReport.cs, ... one folder up, with their fields), which are built.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 2897448701U)]
    public partial class AACReport : ApplicationDetectObjectInfoReport, IUnknownStruct
    {
        /// <summary>
        /// Valid only while this wrapper keeps its record alive.
        /// </summary>
        internal unsafe product.subsystem.reporting.AACReport* ToNativePointer()
        {
            return ((product.subsystem.reporting.AACReport*)base.GetNativeValue());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            // A derived instance passes this cast and is compared on the fields below only.
            AACReport? aacreport = obj as AACReport;
            if (aacreport is null)
            {
                return false;
            }
            bool r = false;
            // The base detection info is compared first. Rule, user, and then source and target
            // path and hash fields follow, each read only if everything earlier matched.
            if (base.Equals(aacreport))
            {
                string otherRuleName = aacreport.RuleName;
                // RuleName and RuleId must both match before the user SID is read.
                if (this.RuleName == otherRuleName && this.RuleId == aacreport.RuleId)
                {
                    string otherUserSid = aacreport.UserSid;
                    if (this.UserSid == otherUserSid)
                    {
                        string otherSourceProcessPath = aacreport.SourceProcessPath;
                        if (this.SourceProcessPath == otherSourceProcessPath)
                        {
                            string otherSourceProcessSha256 = aacreport.SourceProcessSha256;
                            if (this.SourceProcessSha256 == otherSourceProcessSha256)
                            {
                                string otherSourceObjectPath = aacreport.SourceObjectPath;
                                if (this.SourceObjectPath == otherSourceObjectPath)
                                {
                                    string otherSourceObjectSha256 = aacreport.SourceObjectSha256;
                                    if (this.SourceObjectSha256 == otherSourceObjectSha256)
                                    {
                                        string otherTargetProcessPath = aacreport.TargetProcessPath;
                                        if (this.TargetProcessPath == otherTargetProcessPath)
                                        {
                                            string otherTargetProcessSha256 = aacreport.TargetProcessSha256;
                                            if (this.TargetProcessSha256 == otherTargetProcessSha256)
                                            {
                                                string otherTargetObjectPath = aacreport.TargetObjectPath;
                                                if (this.TargetObjectPath == otherTargetObjectPath)
                                                {
                                                    string otherTargetObjectSha256 = aacreport.TargetObjectSha256;
                                                    if (this.TargetObjectSha256 == otherTargetObjectSha256)
                                                    {
                                                        r = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Keeps both reports alive until all the string reads above are done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }
    }
    [NativeStructInfo(Id = 1375369183U)]
    public partial class AACUnresolvedUserNameReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Valid only while this wrapper keeps its record alive.
        /// </summary>
        internal unsafe product.subsystem.reporting.AACUnresolvedUserNameReport* ToNativePointer()
        {
            return ((product.subsystem.reporting.AACUnresolvedUserNameReport*)base.GetNativeValue());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            AACUnresolvedUserNameReport? aacunresolvedUserNameReport = obj as AACUnresolvedUserNameReport;
            if (aacunresolvedUserNameReport is null)
            {
                return false;
            }
            bool r = false;
            // Login is read only after the base report fields match.
            if (base.Equals(aacunresolvedUserNameReport))
            {
                string otherLogin = aacunresolvedUserNameReport.Login;
                if (this.Login == otherLogin)
                {
                    r = true;
                }
            }
            // Holds both operands until the comparison has finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }
    }
    [NativeStructInfo(Id = 2518679990U)]
    public partial class OdsScanTaskFinishedReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Valid only while this wrapper keeps its record alive.
        /// </summary>
        internal unsafe product.subsystem.reporting.OdsScanTaskFinishedReport* ToNativePointer()
        {
            return ((product.subsystem.reporting.OdsScanTaskFinishedReport*)base.GetNativeValue());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            OdsScanTaskFinishedReport? odsScanTaskFinishedReport = obj as OdsScanTaskFinishedReport;
            if (odsScanTaskFinishedReport is null)
            {
                return false;
            }
            bool r;
            // Every counter and flag must match exactly. The && chain stops at the first
            // difference, and the nested User and Application comparisons run before the numeric
            // fields.
            if (base.Equals(odsScanTaskFinishedReport) && this.User.Equals(odsScanTaskFinishedReport.User) && this.Application.Equals(odsScanTaskFinishedReport.Application) && this.SessionId == odsScanTaskFinishedReport.SessionId && this.ScanType == odsScanTaskFinishedReport.ScanType && this.ThreatsDetected == odsScanTaskFinishedReport.ThreatsDetected && this.ThreatsNotDisinfected == odsScanTaskFinishedReport.ThreatsNotDisinfected && this.ThreatsDisinfected == odsScanTaskFinishedReport.ThreatsDisinfected && this.ThreatsDeleted == odsScanTaskFinishedReport.ThreatsDeleted && this.ThreatsQuarantined == odsScanTaskFinishedReport.ThreatsQuarantined && this.ThreatsProcessed == odsScanTaskFinishedReport.ThreatsProcessed && this.FilesScanned == odsScanTaskFinishedReport.FilesScanned && this.CloudObjectsSkipped == odsScanTaskFinishedReport.CloudObjectsSkipped && this.IsDetectOnly == odsScanTaskFinishedReport.IsDetectOnly && this.HasSingleScannedObjectName == odsScanTaskFinishedReport.HasSingleScannedObjectName && this.SingleScannedObjectName == odsScanTaskFinishedReport.SingleScannedObjectName && this.CustomScanObjectsCount == odsScanTaskFinishedReport.CustomScanObjectsCount && this.IsCustomRemovableDriveScan == odsScanTaskFinishedReport.IsCustomRemovableDriveScan)
            {
                r = true;
            }
            else
            {
                r = false;
            }
            // Keeps both reports reachable until the long comparison has finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }
    }
    [NativeStructInfo(Id = 2049653226U)]
    public partial class SslInvalidCertificateReport : SystemAuditBaseReport, IUnknownStruct
    {
        /// <summary>
        /// Valid only while this wrapper keeps its record alive.
        /// </summary>
        internal unsafe product.subsystem.reporting.SslInvalidCertificateReport* ToNativePointer()
        {
            return ((product.subsystem.reporting.SslInvalidCertificateReport*)base.GetNativeValue());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            SslInvalidCertificateReport? sslInvalidCertificateReport = obj as SslInvalidCertificateReport;
            if (sslInvalidCertificateReport is null)
            {
                return false;
            }
            bool r = false;
            // The certificate status is compared together with the base audit fields, before the
            // domain name is read.
            if (base.Equals(sslInvalidCertificateReport) && this.CertificateStatus == sslInvalidCertificateReport.CertificateStatus)
            {
                string otherDomainName = sslInvalidCertificateReport.DomainName;
                if (this.DomainName == otherDomainName)
                {
                    r = true;
                }
            }
            // Holds both operands alive through all reads.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }
    }
    [NativeStructInfo(Id = 4160330418U)]
    public partial class InvalidCertificateIgnoredByUserReport : SystemAuditBaseReport, IUnknownStruct
    {
        /// <summary>
        /// Valid only while this wrapper keeps its record alive.
        /// </summary>
        internal unsafe product.subsystem.reporting.InvalidCertificateIgnoredByUserReport* ToNativePointer()
        {
            return ((product.subsystem.reporting.InvalidCertificateIgnoredByUserReport*)base.GetNativeValue());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            InvalidCertificateIgnoredByUserReport? invalidCertificateIgnoredByUserReport = obj as InvalidCertificateIgnoredByUserReport;
            if (invalidCertificateIgnoredByUserReport is null)
            {
                return false;
            }
            bool r = false;
            // Compared the same way as the invalid certificate report: base fields and status,
            // then the domain.
            if (base.Equals(invalidCertificateIgnoredByUserReport) && this.CertificateStatus == invalidCertificateIgnoredByUserReport.CertificateStatus)
            {
                string otherDomainName = invalidCertificateIgnoredByUserReport.DomainName;
                if (this.DomainName == otherDomainName)
                {
                    r = true;
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }
    }
    [NativeStructInfo(Id = 3594660525U)]
    public partial class IncompatibleWebsiteExcludedReport : SystemAuditBaseReport, IUnknownStruct
    {
        /// <summary>
        /// Valid only while this wrapper keeps its record alive.
        /// </summary>
        internal unsafe product.subsystem.reporting.IncompatibleWebsiteExcludedReport* ToNativePointer()
        {
            return ((product.subsystem.reporting.IncompatibleWebsiteExcludedReport*)base.GetNativeValue());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            IncompatibleWebsiteExcludedReport? incompatibleWebsiteExcludedReport = obj as IncompatibleWebsiteExcludedReport;
            if (incompatibleWebsiteExcludedReport is null)
            {
                return false;
            }
            bool r = false;
            // Only the base audit fields and the domain name are compared.
            if (base.Equals(incompatibleWebsiteExcludedReport))
            {
                string otherDomainName = incompatibleWebsiteExcludedReport.DomainName;
                if (this.DomainName == otherDomainName)
                {
                    r = true;
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }
    }
    [NativeStructInfo(Id = 2012760749U)]
    public partial class LegacySslProtocolBlockedReport : SystemAuditBaseReport, IUnknownStruct
    {
        /// <summary>
        /// Valid only while this wrapper keeps its record alive.
        /// </summary>
        internal unsafe product.subsystem.reporting.LegacySslProtocolBlockedReport* ToNativePointer()
        {
            return ((product.subsystem.reporting.LegacySslProtocolBlockedReport*)base.GetNativeValue());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            LegacySslProtocolBlockedReport? legacySslProtocolBlockedReport = obj as LegacySslProtocolBlockedReport;
            if (legacySslProtocolBlockedReport is null)
            {
                return false;
            }
            bool r = false;
            // The SSL version must match along with the base fields before the domain name is
            // read.
            if (base.Equals(legacySslProtocolBlockedReport) && this.SslVersion == legacySslProtocolBlockedReport.SslVersion)
            {
                string otherDomainName = legacySslProtocolBlockedReport.DomainName;
                if (this.DomainName == otherDomainName)
                {
                    r = true;
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }
    }
}
