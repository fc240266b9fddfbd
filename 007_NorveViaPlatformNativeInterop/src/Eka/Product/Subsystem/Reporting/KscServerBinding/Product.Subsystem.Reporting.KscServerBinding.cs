/*
 * Wraps natively laid-out report records as managed classes, each tagged through NativeStructInfo
 * with the numeric id of its native struct. Classes built directly on EkaStruct hand that id to
 * the base constructor, together with either a holder or an owner plus a raw pointer. The pointer
 * accessors reinterpret base.GetNativeValue() as the matching native struct type. Every Equals
 * override rejects null and objects of another type, then compares fields in a fixed order; report
 * types delegate to base.Equals so that inherited fields are checked as part of the result. Each
 * Equals and string getter ends with GC.KeepAlive, so the wrappers stay reachable while native
 * memory is being read.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KscServerBinding
{
    /// <summary>
    /// The Id ties this wrapper to its native struct type; it must stay in step with the native
    /// definition.
    /// </summary>
    [NativeStructInfo(Id = 1063957452U)]
    public class ProductBindingDisabledReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// The cast does no checking and relies on the wrapper having been built over this struct
        /// type. The returned pointer is usable only while this wrapper is reachable.
        /// </summary>
        internal unsafe product.subsystem.reporting.ksc_server_binding.ProductBindingDisabledReport* ToNativePointer()
        {
            return ((product.subsystem.reporting.ksc_server_binding.ProductBindingDisabledReport*)base.GetNativeValue());
        }

        /// <summary>
        /// U1 marshals the result as a single byte when the method is called across the native
        /// boundary; managed callers see an ordinary bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null argument yields false instead of throwing, as the Equals contract requires.
            if (obj is null)
            {
                return false;
            }
            // The as cast yields null for any unrelated type, so two different report classes
            // never compare equal even when their shared base fields match. An instance of a
            // derived class still passes this test.
            KscServerBinding.ProductBindingDisabledReport? productBindingDisabledReport = obj as KscServerBinding.ProductBindingDisabledReport;
            if (productBindingDisabledReport is null)
            {
                return false;
            }
            // The class declares no data of its own, so equality is entirely the inherited
            // ReportRecord comparison.
            bool r = base.Equals(productBindingDisabledReport);
            // Keeps both wrappers reachable until base.Equals has finished reading their native
            // data. Without this, a wrapper could be collected during the comparison, and anything
            // its finalization releases could be freed under the read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.OvalScan
{
    [NativeStructInfo(Id = 2605553865U)]
    public class OvalScanProfileReport : ProfileReport, IUnknownStruct
    {
        /// <summary>
        /// The unchecked cast of the base value is valid only for wrappers created over an
        /// OvalScanProfileReport struct.
        /// </summary>
        internal unsafe product.subsystem.reporting.oval_scan.OvalScanProfileReport* ToNativePointer()
        {
            return ((product.subsystem.reporting.oval_scan.OvalScanProfileReport*)base.GetNativeValue());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            // Only this type and its subclasses get past this check; other ProfileReport kinds
            // fall out as not equal.
            OvalScan.OvalScanProfileReport? ovalScanProfileReport = obj as OvalScan.OvalScanProfileReport;
            if (ovalScanProfileReport is null)
            {
                return false;
            }
            // Equality is decided wholly by ProfileReport.Equals, because this class adds no
            // members.
            bool r = base.Equals(ovalScanProfileReport);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 704387710U)]
    public partial class ObjectEAC : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Passes the fixed struct id together with the holder so that the base knows which native
        /// layout it manages.
        /// </summary>
        internal ObjectEAC(IStructHolder holder) : base(holder, 704387710U)
        {
        }

        /// <summary>
        /// Wraps memory at an existing address; the owner is passed to the base alongside the
        /// pointer.
        /// </summary>
        internal unsafe ObjectEAC(IStructHolder owner, void* pointer) : base(owner, pointer, 704387710U)
        {
        }

        /// <summary>
        /// Lets a derived class supply its own struct id while reusing this wrapper's members over
        /// a native pointer.
        /// </summary>
        protected unsafe ObjectEAC(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// The holder-based counterpart for derived classes, again taking the subclass's own struct
        /// id.
        /// </summary>
        protected ObjectEAC(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Reinterprets the base value as the native ObjectEAC layout without any check.
        /// </summary>
        internal unsafe product.subsystem.reporting.ObjectEAC* GetNativePointer()
        {
            return ((product.subsystem.reporting.ObjectEAC*)base.GetNativeValue());
        }

        public unsafe string FileName
        {
            get
            {
                // Reads the characters at the start of the native value and copies them into a new
                // managed string. After this point the string no longer depends on native memory.
                string r = new string(Module1.ReadNativeChars((NativeCharBuffer*)base.GetNativeValue()));
                // Keeps the wrapper alive until the copy into the managed string is complete.
                GC.KeepAlive(this);
                return r;
            }
        }


        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            ObjectEAC? objectEAC = obj as ObjectEAC;
            if (objectEAC is null)
            {
                return false;
            }
            // r starts false, and each nested test runs only if the previous one matched. The
            // first mismatch therefore leaves r false and skips every later property read. For
            // example, two objects that share a FileName but differ in OriginalFileName stop
            // there, and FileVersion is never read.
            bool r = false;
            string otherFileName = objectEAC.FileName;
            // String == compares by ordinal value and is case-sensitive. Two null strings count as
            // equal, while null and an empty string do not.
            if (this.FileName == otherFileName)
            {
                string otherOriginalFileName = objectEAC.OriginalFileName;
                if (this.OriginalFileName == otherOriginalFileName)
                {
                    string otherFileVersion = objectEAC.FileVersion;
                    if (this.FileVersion == otherFileVersion)
                    {
                        string otherProductName = objectEAC.ProductName;
                        if (this.ProductName == otherProductName)
                        {
                            string otherProductVersion = objectEAC.ProductVersion;
                            if (this.ProductVersion == otherProductVersion)
                            {
                                string otherFilePath = objectEAC.FilePath;
                                if (this.FilePath == otherFilePath)
                                {
                                    string otherVendorName = objectEAC.VendorName;
                                    if (this.VendorName == otherVendorName)
                                    {
                                        string otherFileHash = objectEAC.FileHash;
                                        if (this.FileHash == otherFileHash)
                                        {
                                            string otherSource = objectEAC.Source;
                                            // Source and ModuleId are the final pair, so r becomes
                                            // true only after every earlier field has matched.
                                            if (this.Source == otherSource && this.ModuleId == objectEAC.ModuleId)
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
            // No return occurs between the type check and this point, so both wrappers are kept
            // alive on the matching path and on the mismatch path alike.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }
    }
    [NativeStructInfo(Id = 2684855789U)]
    public partial class KLCategory : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Builds a holder-backed wrapper tagged with the KLCategory struct id.
        /// </summary>
        internal KLCategory(IStructHolder holder) : base(holder, 2684855789U)
        {
        }

        internal unsafe KLCategory(IStructHolder owner, void* pointer) : base(owner, pointer, 2684855789U)
        {
        }

        protected unsafe KLCategory(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected KLCategory(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Reinterprets the base value as the native KLCategory layout without any check.
        /// </summary>
        internal unsafe product.subsystem.reporting.KLCategory* GetNativePointer()
        {
            return ((product.subsystem.reporting.KLCategory*)base.GetNativeValue());
        }

        public unsafe string Name
        {
            get
            {
                // Copies characters from the start of the native value into a managed string
                // before the wrapper is released.
                string r = new string(Module1.ReadNativeChars((NativeCharBuffer*)base.GetNativeValue()));
                GC.KeepAlive(this);
                return r;
            }
        }


        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            KLCategory? kLCategory = obj as KLCategory;
            if (kLCategory is null)
            {
                return false;
            }
            bool r;
            string otherName = kLCategory.Name;
            // The && short-circuits, so Source is read only when the names match. Equality needs
            // both Name and Source to be equal.
            if (this.Name == otherName && this.Source == kLCategory.Source)
            {
                r = true;
            }
            else
            {
                r = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }
    }
    [NativeStructInfo(Id = 3958254758U)]
    public partial class Certificate : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Builds a holder-backed wrapper tagged with the Certificate struct id.
        /// </summary>
        internal Certificate(IStructHolder holder) : base(holder, 3958254758U)
        {
        }

        internal unsafe Certificate(IStructHolder owner, void* pointer) : base(owner, pointer, 3958254758U)
        {
        }

        protected unsafe Certificate(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected Certificate(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe product.subsystem.reporting.Certificate* GetNativePointer()
        {
            return ((product.subsystem.reporting.Certificate*)base.GetNativeValue());
        }

        public unsafe string CertificateIssuer
        {
            get
            {
                // Copies the issuer characters into a managed string while the native value is
                // still held.
                string r = new string(Module1.ReadNativeChars((NativeCharBuffer*)base.GetNativeValue()));
                GC.KeepAlive(this);
                return r;
            }
        }


        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            Certificate? certificate = obj as Certificate;
            if (certificate is null)
            {
                return false;
            }
            // Issuer, subject and thumbprint must all match, and they are checked in that order.
            // As soon as one of them differs, the later ones are not read.
            bool r = false;
            string otherIssuer = certificate.CertificateIssuer;
            if (this.CertificateIssuer == otherIssuer)
            {
                string otherSubject = certificate.CertificateSubject;
                if (this.CertificateSubject == otherSubject)
                {
                    string otherThumbprint = certificate.CertificateThumbprint;
                    if (this.CertificateThumbprint == otherThumbprint)
                    {
                        r = true;
                    }
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }
    }
    [NativeStructInfo(Id = 3942600452U)]
    public partial class UserEAC : User, IUnknownStruct
    {
        /// <summary>
        /// The unchecked cast relies on the inherited native value actually being a UserEAC struct.
        /// </summary>
        internal unsafe product.subsystem.reporting.UserEAC* ToNativePointer()
        {
            return ((product.subsystem.reporting.UserEAC*)base.GetNativeValue());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            UserEAC? userEAC = obj as UserEAC;
            if (userEAC is null)
            {
                return false;
            }
            bool r = false;
            // The inherited User comparison runs first. Sid is read and compared only when
            // everything User checks already agrees.
            if (base.Equals(userEAC))
            {
                string otherSid = userEAC.Sid;
                // Ordinal comparison; Sid values that differ only in letter case make the users
                // unequal.
                if (this.Sid == otherSid)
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
    [NativeStructInfo(Id = 1552143653U)]
    public partial class Rule : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Builds a holder-backed wrapper tagged with the Rule struct id.
        /// </summary>
        internal Rule(IStructHolder holder) : base(holder, 1552143653U)
        {
        }

        internal unsafe Rule(IStructHolder owner, void* pointer) : base(owner, pointer, 1552143653U)
        {
        }

        protected unsafe Rule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected Rule(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe product.subsystem.reporting.Rule* GetNativePointer()
        {
            return ((product.subsystem.reporting.Rule*)base.GetNativeValue());
        }

        public unsafe string CustomCategoryName
        {
            get
            {
                // Copies characters from the start of the native value into a managed string
                // before the wrapper is released.
                string r = new string(Module1.ReadNativeChars((NativeCharBuffer*)base.GetNativeValue()));
                GC.KeepAlive(this);
                return r;
            }
        }


        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            Rule? rule = obj as Rule;
            if (rule is null)
            {
                return false;
            }
            // A rule matches only when the custom category name, the custom category id,
            // SpecificCategory and Testing are all equal. The name is compared first and gates all
            // the rest.
            bool r = false;
            string otherCategoryName = rule.CustomCategoryName;
            if (this.CustomCategoryName == otherCategoryName)
            {
                string otherCategoryId = rule.CustomCategoryId;
                // Later terms are skipped once an earlier one fails, so SpecificCategory and
                // Testing are read only after the id matches.
                if (this.CustomCategoryId == otherCategoryId && this.SpecificCategory == rule.SpecificCategory && this.Testing == rule.Testing)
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
    [NativeStructInfo(Id = 4049592305U)]
    public partial class EACReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// The unchecked cast relies on the inherited native value being an EACReport struct.
        /// </summary>
        internal unsafe product.subsystem.reporting.EACReport* ToNativePointer()
        {
            return ((product.subsystem.reporting.EACReport*)base.GetNativeValue());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            EACReport? eacreport = obj as EACReport;
            if (eacreport is null)
            {
                return false;
            }
            bool r;
            // Comparison runs in a fixed order: the ReportRecord fields, then the nested Object,
            // KlCategory, Certificate, User and Rule values, then Result and Comment. The first
            // failing term ends the evaluation. Each nested value is compared through its own
            // Equals override, so equality reaches down into the fields of those nested structs.
            if (base.Equals(eacreport) && this.Object.Equals(eacreport.Object) && this.KlCategory.Equals(eacreport.KlCategory) && this.Certificate.Equals(eacreport.Certificate) && this.User.Equals(eacreport.User) && this.Rule.Equals(eacreport.Rule) && this.Result == eacreport.Result && this.Comment == eacreport.Comment)
            {
                r = true;
            }
            else
            {
                r = false;
            }
            // Keeps both reports alive until every nested comparison above has finished reading
            // native data.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }
    }
    /// <summary>
    /// Adds no members to EACReport, so the struct id is the only thing that sets it apart.
    /// </summary>
    [NativeStructInfo(Id = 58056877U)]
    public class EACSettingsReport : EACReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.EACSettingsReport* ToNativePointer()
        {
            return ((product.subsystem.reporting.EACSettingsReport*)base.GetNativeValue());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            // Rejects a plain EACReport, so a settings report never equals its base type through
            // this call.
            EACSettingsReport? eacsettingsReport = obj as EACSettingsReport;
            if (eacsettingsReport is null)
            {
                return false;
            }
            // Delegates to EACReport.Equals, whose own type check passes because the argument is
            // already an EACReport. The full nested comparison therefore applies, with no extra
            // fields.
            bool r = base.Equals(eacsettingsReport);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }
    }
    /// <summary>
    /// Declares no members of its own, so equality comes entirely from ProfileReport.
    /// </summary>
    [NativeStructInfo(Id = 3411510703U)]
    public class EACProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.EACProfileReport* ToNativePointer()
        {
            return ((product.subsystem.reporting.EACProfileReport*)base.GetNativeValue());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            // Only this type and its subclasses get past this check; other ProfileReport kinds
            // fall out as not equal.
            EACProfileReport? eacprofileReport = obj as EACProfileReport;
            if (eacprofileReport is null)
            {
                return false;
            }
            // The inherited ProfileReport comparison decides the whole result.
            bool r = base.Equals(eacprofileReport);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }
    }
    /// <summary>
    /// Declares no members of its own; equality is inherited from ProfileReport.
    /// </summary>
    [NativeStructInfo(Id = 3462983531U)]
    public class WebControlProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.WebControlProfileReport* ToNativePointer()
        {
            return ((product.subsystem.reporting.WebControlProfileReport*)base.GetNativeValue());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            WebControlProfileReport? webControlProfileReport = obj as WebControlProfileReport;
            if (webControlProfileReport is null)
            {
                return false;
            }
            // The inherited ProfileReport comparison decides the whole result.
            bool r = base.Equals(webControlProfileReport);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }
    }
    /// <summary>
    /// Declares no members of its own; equality is inherited from ProfileReport.
    /// </summary>
    [NativeStructInfo(Id = 526829864U)]
    public class AACProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.AACProfileReport* ToNativePointer()
        {
            return ((product.subsystem.reporting.AACProfileReport*)base.GetNativeValue());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            AACProfileReport? aacprofileReport = obj as AACProfileReport;
            if (aacprofileReport is null)
            {
                return false;
            }
            // The inherited ProfileReport comparison decides the whole result.
            bool r = base.Equals(aacprofileReport);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }
    }
    /// <summary>
    /// Declares no members of its own; equality is inherited from ProfileReport.
    /// </summary>
    [NativeStructInfo(Id = 1887336817U)]
    public class MDRProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.MDRProfileReport* ToNativePointer()
        {
            return ((product.subsystem.reporting.MDRProfileReport*)base.GetNativeValue());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            MDRProfileReport? mdrprofileReport = obj as MDRProfileReport;
            if (mdrprofileReport is null)
            {
                return false;
            }
            // The inherited ProfileReport comparison decides the whole result.
            bool r = base.Equals(mdrprofileReport);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }
    }
    /// <summary>
    /// Declares no members of its own; equality is inherited from ProfileReport.
    /// </summary>
    [NativeStructInfo(Id = 57534014U)]
    public class EDRProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.EDRProfileReport* ToNativePointer()
        {
            return ((product.subsystem.reporting.EDRProfileReport*)base.GetNativeValue());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            EDRProfileReport? edrprofileReport = obj as EDRProfileReport;
            if (edrprofileReport is null)
            {
                return false;
            }
            // The inherited ProfileReport comparison decides the whole result.
            bool r = base.Equals(edrprofileReport);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }
    }
    /// <summary>
    /// Declares no members of its own; equality is inherited from ProfileReport.
    /// </summary>
    [NativeStructInfo(Id = 2348019867U)]
    public class EdrKataProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.EdrKataProfileReport* ToNativePointer()
        {
            return ((product.subsystem.reporting.EdrKataProfileReport*)base.GetNativeValue());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            EdrKataProfileReport? edrKataProfileReport = obj as EdrKataProfileReport;
            if (edrKataProfileReport is null)
            {
                return false;
            }
            // The inherited ProfileReport comparison decides the whole result.
            bool r = base.Equals(edrKataProfileReport);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }
    }
    /// <summary>
    /// Declares no members of its own; equality is inherited from ProfileReport.
    /// </summary>
    [NativeStructInfo(Id = 2851924487U)]
    public class SiemProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.SiemProfileReport* ToNativePointer()
        {
            return ((product.subsystem.reporting.SiemProfileReport*)base.GetNativeValue());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            SiemProfileReport? siemProfileReport = obj as SiemProfileReport;
            if (siemProfileReport is null)
            {
                return false;
            }
            // The inherited ProfileReport comparison decides the whole result.
            bool r = base.Equals(siemProfileReport);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }
    }
    /// <summary>
    /// Declares no members of its own; equality is inherited from ProfileReport.
    /// </summary>
    [NativeStructInfo(Id = 1885151619U)]
    public class SandboxProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.SandboxProfileReport* ToNativePointer()
        {
            return ((product.subsystem.reporting.SandboxProfileReport*)base.GetNativeValue());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            // An object of any other ProfileReport kind fails this cast, so a sandbox report is
            // never equal to one.
            SandboxProfileReport? sandboxProfileReport = obj as SandboxProfileReport;
            if (sandboxProfileReport is null)
            {
                return false;
            }
            // The inherited ProfileReport comparison decides the whole result; both wrappers are
            // then kept alive past it.
            bool r = base.Equals(sandboxProfileReport);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }
    }
}
