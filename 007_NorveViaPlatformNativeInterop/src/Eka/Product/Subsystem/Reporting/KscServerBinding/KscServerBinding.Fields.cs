using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    // The fields that the Equals of the application control records in
    // Product.Subsystem.Reporting.KscServerBinding.cs read and that file does not hold. The native
    // layouts give no offsets: inferred, in the order Equals names them, as in ReportRecord.Fields.cs:
    // each record's first text at 0 (as its file reads it), further 32-byte texts through the same
    // reader, 4-byte numbers and enums; EACReport's records inline after the ReportRecord fields (which
    // end at 88): ObjectEAC (296 bytes), KLCategory (40), Certificate (96), UserEAC (72), Rule (72).
    public partial class ObjectEAC
    {
        public String OriginalFileName => ReportFields.Chars(this, 32);
        public String FileVersion => ReportFields.Chars(this, 64);
        public String ProductName => ReportFields.Chars(this, 96);
        public String ProductVersion => ReportFields.Chars(this, 128);
        public String FilePath => ReportFields.Chars(this, 160);
        public String VendorName => ReportFields.Chars(this, 192);
        public String FileHash => ReportFields.Chars(this, 224);
        public String Source => ReportFields.Chars(this, 256);
        public UInt32 ModuleId => ReportFields.U32(this, 288);
    }

    public partial class KLCategory
    {
        public EacKLCategorySource Source => (EacKLCategorySource)ReportFields.U32(this, 32);
    }

    public partial class Certificate
    {
        public String CertificateSubject => ReportFields.Chars(this, 32);
        public String CertificateThumbprint => ReportFields.Chars(this, 64);
    }

    public partial class UserEAC
    {
        internal UserEAC(IStructHolder holder) : base(holder, 3942600452U) { }
        internal unsafe UserEAC(IStructHolder owner, void* pointer) : base(owner, pointer, 3942600452U) { }

        public String Sid => ReportFields.Chars(this, 40);
    }

    public partial class Rule
    {
        public String CustomCategoryId => ReportFields.Chars(this, 32);
        public EacRuleSpecificCategory SpecificCategory => (EacRuleSpecificCategory)ReportFields.U32(this, 64);
        public EacRuleTesting Testing => (EacRuleTesting)ReportFields.U32(this, 68);
    }

    public partial class EACReport
    {
        public unsafe ObjectEAC Object => new ObjectEAC(m_holder, ReportFields.At(this, 88));
        public unsafe KLCategory KlCategory => new KLCategory(m_holder, ReportFields.At(this, 384));
        public unsafe Certificate Certificate => new Certificate(m_holder, ReportFields.At(this, 424));
        public unsafe UserEAC User => new UserEAC(m_holder, ReportFields.At(this, 520));
        public unsafe Rule Rule => new Rule(m_holder, ReportFields.At(this, 592));
        public EacResult Result => (EacResult)ReportFields.U32(this, 664);
        public EacReportComment Comment => (EacReportComment)ReportFields.U32(this, 668);
    }
}
