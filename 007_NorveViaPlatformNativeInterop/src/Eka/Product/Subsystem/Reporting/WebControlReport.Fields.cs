using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using ContentCategory = NorveVia.Platform.NativeInterop.Eka.Cf.Engines.ContentCategory;
using FormatCategories = NorveVia.Platform.NativeInterop.Eka.WebControl.Manageability.FormatCategories;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    // The fields that the Equals of WebControlReport and RuleWC read and their files do not hold. The
    // native layouts give no offsets: inferred, in the order Equals names them after the ReportRecord
    // fields (which end at 88): Application (112 bytes, as OdsScanTaskFinishedReport.cs lays it out),
    // User (40), the requested page (a 32-byte native text), the rule inline, the verdict. RuleWC holds
    // its name (at 0, as RuleWC.cs reads it), then five 16-byte native vectors; the element types are
    // those the message factory and the reports model read (content and format categories, detect
    // sources as numbers, principals and address masks as texts).
    public partial class WebControlReport
    {
        public unsafe Application Application => new Application(m_holder, ReportFields.At(this, 88));
        public unsafe User User => new User(m_holder, ReportFields.At(this, 200));
        public String RequestedPage => ReportFields.Text(this, 240);
        public unsafe RuleWC Rule => new RuleWC(m_holder, ReportFields.At(this, 272));
        public UInt32 Verdict => ReportFields.U32(this, 384);
    }

    public partial class RuleWC
    {
        public unsafe IList<ContentCategory> ContentCategories => new ReferenceCollectionProxy<ContentCategory, uint>(new StructHolderFieldReference(m_holder, ReportFields.At(this, 32)));
        public unsafe IList<UInt32> ContentCategorySource => new ReferenceCollectionProxy<UInt32, uint>(new StructHolderFieldReference(m_holder, ReportFields.At(this, 48)));
        public unsafe IList<FormatCategories> DataTypeCategories => new ReferenceCollectionProxy<FormatCategories, uint>(new StructHolderFieldReference(m_holder, ReportFields.At(this, 64)));
        public unsafe IList<String> Principals => new StringVectorWrapper(new StructHolderFieldReference(m_holder, ReportFields.At(this, 80)));
        public unsafe IList<String> AddressMasks => new StringVectorWrapper(new StructHolderFieldReference(m_holder, ReportFields.At(this, 96)));
    }
}
