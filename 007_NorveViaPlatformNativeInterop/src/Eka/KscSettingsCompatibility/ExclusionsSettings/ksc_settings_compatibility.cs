/*
 * Exposes native exclusion-settings structures as managed wrapper classes that read their values
 * directly from native memory instead of copying them into fields. Each wrapper derives from
 * EkaStruct, passes its fixed structure id to the base constructor, and gets its raw address
 * through GetNativeValue. Typed ToNative accessors cast that address, string properties copy a
 * native text buffer into a managed string, and nested-struct and list properties build new
 * wrappers over the same holder. The three policy-value classes wrap lists of process, file and
 * network rules, whose elements are the rule wrappers defined here. Every Equals override compares
 * fields in a fixed order and keeps both wrappers alive until the comparison ends.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Collections.Generic;
using System.Linq;
using NativeLayouts.types;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    [NativeStructInfo(Id = 0xB654F61F)]
    public partial class ProcessInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Binds the wrapper to a holder with no explicit address, passing the same id that the
        /// NativeStructInfo attribute declares for this class.
        /// </summary>
        internal ProcessInfo(IStructHolder holder) : base(holder, 0xB654F61F) { }

        /// <summary>
        /// Wraps a ProcessInfo that already sits at the given address, the form the nested-struct
        /// properties in this namespace use when they hand a parent's holder and pointer to a child
        /// wrapper.
        /// </summary>
        internal unsafe ProcessInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0xB654F61F) { }

        /// <summary>
        /// The protected overloads let a derived wrapper pass its own structure id to the base
        /// instead of this class's id, while keeping the same base setup.
        /// </summary>
        protected unsafe ProcessInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected ProcessInfo(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// Reinterprets the base address as the typed native struct without copying, so the
        /// returned pointer refers to the same memory this wrapper reads.
        /// </summary>
        internal unsafe ksc_settings_compatibility.ExclusionsSettings.ProcessInfo* ToNativeProcessInfo()
        {
            return (ksc_settings_compatibility.ExclusionsSettings.ProcessInfo*)GetNativeValue();
        }

        /// <summary>
        /// unspecified String
        /// </summary>
        public unsafe string Path
        {
            get
            {
                // The struct's own address is cast to NativeTextBuffer*, so Path is read from the
                // start of the native ProcessInfo. Constructing a string copies the characters
                // into managed memory, so the result does not depend on the native buffer
                // afterwards.
                var retVal = new string(NativeStringHelpers.GetCharPointer((NativeTextBuffer*)GetNativeValue()));
                // Keeps this wrapper reachable until the characters have been copied. Without it,
                // the runtime could treat the wrapper as dead as soon as GetNativeValue returns,
                // while the raw pointer is still in use.
                GC.KeepAlive((object)this);
                return retVal;
            }
        }

        #region Equals
        /// <summary>
        /// Marshals the bool result as a single byte when the method is called across the native
        /// boundary.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Because of the as cast, instances of types derived from ProcessInfo are accepted,
            // and any other type returns false instead of throwing.
            var v = obj as ProcessInfo;
            if (v == null)
                return false;

            // Strings are compared with ==, which is ordinal and case-sensitive. Because &&
            // short-circuits, CommandLine is read only when the paths already match. Example:
            // equal paths whose command lines differ only in letter case give false.
            var retVal = this.Path == v.Path &&
                    this.CommandLine == v.CommandLine;

            // Keeps both wrappers alive until every native read in the comparison has finished.
            // obj and v are the same object, so keeping obj covers v.
            GC.KeepAlive((object)this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object)this);
            return retVal;
        }
        #endregion
    }

    [NativeStructInfo(Id = 0x69FBAB48)]
    public partial class FileInfo : EkaStruct, IUnknownStruct
    {
        internal FileInfo(IStructHolder holder) : base(holder, 0x69FBAB48) { }

        internal unsafe FileInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0x69FBAB48) { }

        protected unsafe FileInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected FileInfo(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// Returns a typed pointer to this wrapper's native FileInfo, the same address
        /// GetNativeValue gives.
        /// </summary>
        internal unsafe ksc_settings_compatibility.ExclusionsSettings.FileInfo* ToNativeFileInfo()
        {
            return (ksc_settings_compatibility.ExclusionsSettings.FileInfo*)GetNativeValue();
        }

        /// <summary>
        /// unspecified String
        /// </summary>
        public unsafe string Description
        {
            get
            {
                // Description is the text buffer at the very start of the native FileInfo, since
                // the struct's own address is cast to NativeTextBuffer*.
                var retVal = new string(NativeStringHelpers.GetCharPointer((NativeTextBuffer*)GetNativeValue()));
                GC.KeepAlive((object)this);
                return retVal;
            }
        }

        #region Equals
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // A ProcessInfo or any other non-FileInfo argument returns false here, even if its
            // first text field holds the same characters.
            var v = obj as FileInfo;
            if (v == null)
                return false;

            // Description, OriginalFileName and Version are compared with ==. Md5 and Sha256 are
            // compared element by element, in order, with SequenceEqual. The hashes are read only
            // after the first three terms match. A hash that differs in its last byte alone still
            // makes the whole result false.
            var retVal = this.Description == v.Description &&
                    this.OriginalFileName == v.OriginalFileName &&
                    this.Version == v.Version &&
                    this.Md5.SequenceEqual(v.Md5) &&
                    this.Sha256.SequenceEqual(v.Sha256);

            GC.KeepAlive((object)this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object)this);
            return retVal;
        }
        #endregion
    }

    /// <summary>
    /// unspecified struct ksc_settings_compatibility::ExclusionsSettings::ProcessRule
    /// </summary>
    [NativeStructInfo(Id = 0x3B056B84)]
    public partial class ProcessRule : EkaStruct, IUnknownStruct
    {
        internal ProcessRule(IStructHolder holder) : base(holder, 0x3B056B84) { }

        internal unsafe ProcessRule(IStructHolder owner, void* pointer) : base(owner, pointer, 0x3B056B84) { }

        protected unsafe ProcessRule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected ProcessRule(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// Casts the base address to the native ProcessRule layout. The pointer is not copied, so
        /// it stays tied to this wrapper's memory.
        /// </summary>
        internal unsafe ksc_settings_compatibility.ExclusionsSettings.ProcessRule* ToNativeProcessRule()
        {
            return (ksc_settings_compatibility.ExclusionsSettings.ProcessRule*)GetNativeValue();
        }

        /// <summary>
        /// struct ::ksc_settings_compatibility::ExclusionsSettings::RuleSettings
        /// </summary>
        public unsafe RuleSettings RuleSettings
        {
            get
            {
                // RuleSettings is built over the same address as the rule itself, so it views the
                // rule's leading RuleSettings section rather than a copy of it.
                var me = (ksc_settings_compatibility.ExclusionsSettings.ProcessRule*)GetNativeValue();
                // Passing m_holder makes the nested wrapper read through the same holder as its
                // parent. Each get creates a new wrapper, so two reads of the property return
                // distinct objects over the same memory.
                var retVal = new RuleSettings(m_holder, (void*)me);
                GC.KeepAlive((object)this);
                return retVal;
            }
        }

        #region Equals
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var v = obj as ProcessRule;
            if (v == null)
                return false;

            // Nested structures are compared through their own Equals and the UseRuleIn flags with
            // ==, in the listed order. A RuleSettings mismatch returns false before Process, File
            // or any flag is read. Two rules equal in everything except UseRuleInAmsiScanEvents
            // are unequal, because that final term is false.
            var retVal = this.RuleSettings.Equals(v.RuleSettings) &&
                    this.Process.Equals(v.Process) &&
                    this.File.Equals(v.File) &&
                    this.ParentProcess.Equals(v.ParentProcess) &&
                    this.ParentFile.Equals(v.ParentFile) &&
                    this.UseRuleInFileChangeEvents == v.UseRuleInFileChangeEvents &&
                    this.UseRuleInNetworkCommunication == v.UseRuleInNetworkCommunication &&
                    this.UseRuleInProcessConsoleInteractiveInput == v.UseRuleInProcessConsoleInteractiveInput &&
                    this.UseRuleInProcessModuleLoadEvents == v.UseRuleInProcessModuleLoadEvents &&
                    this.UseRuleInRegistryChangeEvents == v.UseRuleInRegistryChangeEvents &&
                    this.UseRuleInDnsLookupEvents == v.UseRuleInDnsLookupEvents &&
                    this.UseRuleInLDAPSearchEvents == v.UseRuleInLDAPSearchEvents &&
                    this.UseRuleInWmiQueryEvents == v.UseRuleInWmiQueryEvents &&
                    this.UseRuleInProcessAccessEvents == v.UseRuleInProcessAccessEvents &&
                    this.UseRuleInNamedPipeEvents == v.UseRuleInNamedPipeEvents &&
                    this.UseRuleInCodeInjectionEvents == v.UseRuleInCodeInjectionEvents &&
                    this.UseRuleInAmsiScanEvents == v.UseRuleInAmsiScanEvents;

            GC.KeepAlive((object)this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object)this);
            return retVal;
        }
        #endregion
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 0xA74F1ACF)]
    public partial class PolicyValuea74f1acf : EkaStruct, IUnknownStruct
    {
        internal PolicyValuea74f1acf(IStructHolder holder) : base(holder, 0xA74F1ACF) { }

        internal unsafe PolicyValuea74f1acf(IStructHolder owner, void* pointer) : base(owner, pointer, 0xA74F1ACF) { }

        protected unsafe PolicyValuea74f1acf(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected PolicyValuea74f1acf(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// Returns the raw list record behind Value. Its type is the native list layout, not a
        /// single ProcessRule.
        /// </summary>
        internal unsafe SettingsRecord33* ToNativeProcessRuleList()
        {
            return (SettingsRecord33*)GetNativeValue();
        }

        public unsafe IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ProcessRule> Value
        {
            get
            {
                // The untyped address is enough here, because the list wrapper receives the
                // location through a field reference rather than a typed pointer.
                var me = GetNativeValue();
                // StructHolderFieldReference pairs the holder with the list's address, and
                // ProcessRuleList is built over that reference. A new list object is returned on
                // each get.
                var retVal = new NorveVia.Platform.NativeInterop.Details.ProcessRuleList(new StructHolderFieldReference(m_holder, me));
                GC.KeepAlive((object)this);
                return retVal;
            }
        }

        #region Equals
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var v = obj as PolicyValuea74f1acf;
            if (v == null)
                return false;

            bool retVal;
            // The other list is fetched once into tok. SequenceEqual then compares the two lists
            // pairwise, in order, using the element type's default equality comparer. The same
            // rules in a different order, or one extra rule, make the values unequal. Mandatory
            // and Locked are checked only when the lists match.
            var tok = v.Value;
            if (this.Value.SequenceEqual(tok) &&
                this.Mandatory == v.Mandatory &&
                this.Locked == v.Locked)
                retVal = true;
            else
                retVal = false;

            GC.KeepAlive((object)this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object)this);
            return retVal;
        }

        #endregion
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    /// <summary>
    /// unspecified struct ksc_settings_compatibility::ExclusionsSettings::ProcessRules
    /// </summary>
    [NativeStructInfo(Id = 0xF1E08D59)]
    public partial class ProcessRules : EkaStruct, IUnknownStruct
    {
        internal ProcessRules(IStructHolder holder) : base(holder, 0xF1E08D59) { }

        internal unsafe ProcessRules(IStructHolder owner, void* pointer) : base(owner, pointer, 0xF1E08D59) { }

        protected unsafe ProcessRules(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected ProcessRules(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// Casts the base address to the native ProcessRules layout for interop callers that need
        /// direct field access.
        /// </summary>
        internal unsafe ksc_settings_compatibility.ExclusionsSettings.ProcessRules* ToNativeProcessRules()
        {
            return (ksc_settings_compatibility.ExclusionsSettings.ProcessRules*)GetNativeValue();
        }

        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf OptimizeTelemetry
        {
            get
            {
                // OptimizeTelemetry is built over the start address of ProcessRules, so the
                // wrapper views the struct's first member as a PolicyValuea0fc73cf.
                var me = (ksc_settings_compatibility.ExclusionsSettings.ProcessRules*)GetNativeValue();
                var retVal = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)me);
                GC.KeepAlive((object)this);
                return retVal;
            }
        }

        #region Equals
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var v = obj as ProcessRules;
            if (v == null)
                return false;

            // OptimizeTelemetry is compared first, so Rules is read only when the first values
            // match. Both terms use their own type's Equals.
            var retVal = this.OptimizeTelemetry.Equals(v.OptimizeTelemetry) &&
                    this.Rules.Equals(v.Rules);

            GC.KeepAlive((object)this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object)this);
            return retVal;
        }
        #endregion
    }

    /// <summary>
    /// unspecified struct ksc_settings_compatibility::ExclusionsSettings::FileRule
    /// </summary>
    [NativeStructInfo(Id = 0xE4AA36D3)]
    public partial class FileRule : EkaStruct, IUnknownStruct
    {
        internal FileRule(IStructHolder holder) : base(holder, 0xE4AA36D3) { }

        internal unsafe FileRule(IStructHolder owner, void* pointer) : base(owner, pointer, 0xE4AA36D3) { }

        protected unsafe FileRule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected FileRule(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// Gives the typed native FileRule pointer at the same address this wrapper reads through.
        /// </summary>
        internal unsafe ksc_settings_compatibility.ExclusionsSettings.FileRule* ToNativeFileRule()
        {
            return (ksc_settings_compatibility.ExclusionsSettings.FileRule*)GetNativeValue();
        }

        /// <summary>
        /// struct ::ksc_settings_compatibility::ExclusionsSettings::RuleSettings
        /// </summary>
        public unsafe RuleSettings RuleSettings
        {
            get
            {
                // As in ProcessRule, the nested RuleSettings wrapper shares this rule's address
                // and holder, so it reads the leading section of the native FileRule.
                var me = (ksc_settings_compatibility.ExclusionsSettings.FileRule*)GetNativeValue();
                var retVal = new RuleSettings(m_holder, (void*)me);
                GC.KeepAlive((object)this);
                return retVal;
            }
        }

        #region Equals
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var v = obj as FileRule;
            if (v == null)
                return false;

            // Terms are checked in this order: RuleSettings, RuleName and Path, the four nested
            // process and file infos, then PreviousPath and OperationType. The first mismatch ends
            // the comparison, so later fields, including the nested wrappers, are never read for
            // that call.
            var retVal = this.RuleSettings.Equals(v.RuleSettings) &&
                    this.RuleName == v.RuleName &&
                    this.Path == v.Path &&
                    this.Process.Equals(v.Process) &&
                    this.File.Equals(v.File) &&
                    this.ParentProcess.Equals(v.ParentProcess) &&
                    this.ParentFile.Equals(v.ParentFile) &&
                    this.PreviousPath == v.PreviousPath &&
                    this.OperationType == v.OperationType;

            GC.KeepAlive((object)this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object)this);
            return retVal;
        }
        #endregion
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 0xE411CB59)]
    public partial class PolicyValuee411cb59 : EkaStruct, IUnknownStruct
    {
        internal PolicyValuee411cb59(IStructHolder holder) : base(holder, 0xE411CB59) { }

        internal unsafe PolicyValuee411cb59(IStructHolder owner, void* pointer) : base(owner, pointer, 0xE411CB59) { }

        protected unsafe PolicyValuee411cb59(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected PolicyValuee411cb59(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// Returns the raw native list record for file rules. It is the same address Value wraps.
        /// </summary>
        internal unsafe SettingsRecord28* ToNativeFileRuleList()
        {
            return (SettingsRecord28*)GetNativeValue();
        }

        public unsafe IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.FileRule> Value
        {
            get
            {
                var me = GetNativeValue();
                // FileRuleList is built over a holder-and-address field reference, so it reads the
                // file-rule list from the native value, and each get gives a new list object.
                var retVal = new NorveVia.Platform.NativeInterop.Details.FileRuleList(new StructHolderFieldReference(m_holder, me));
                GC.KeepAlive((object)this);
                return retVal;
            }
        }

        #region Equals
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var v = obj as PolicyValuee411cb59;
            if (v == null)
                return false;

            bool retVal;
            // As for the process-rule list, the other list is read once and then compared in order
            // with SequenceEqual. For example, lists of two equal rules in swapped positions give
            // false. Mandatory and Locked are compared only after the lists match.
            var tok = v.Value;
            if (this.Value.SequenceEqual(tok) &&
                this.Mandatory == v.Mandatory &&
                this.Locked == v.Locked)
                retVal = true;
            else
                retVal = false;

            GC.KeepAlive((object)this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object)this);
            return retVal;
        }

        #endregion
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    /// <summary>
    /// unspecified struct ksc_settings_compatibility::ExclusionsSettings::ProcessWithEnable
    /// </summary>
    [NativeStructInfo(Id = 0xE27B16AA)]
    public class ProcessWithEnable : EkaStruct, IUnknownStruct
    {
        internal ProcessWithEnable(IStructHolder holder) : base(holder, 0xE27B16AA) { }

        internal unsafe ProcessWithEnable(IStructHolder owner, void* pointer) : base(owner, pointer, 0xE27B16AA) { }

        protected unsafe ProcessWithEnable(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected ProcessWithEnable(IStructHolder holder, uint id) : base(holder, id) { }

        internal unsafe ksc_settings_compatibility.ExclusionsSettings.ProcessWithEnable* ToNativeProcessWithEnable()
        {
            // Casts the base address to the native ProcessWithEnable layout without copying.
            return (ksc_settings_compatibility.ExclusionsSettings.ProcessWithEnable*)GetNativeValue();
        }

        /// <summary>
        /// unspecified String
        /// </summary>
        public unsafe string Process
        {
            get
            {
                // Process is read from the text buffer at the start of the native
                // ProcessWithEnable, then copied into a managed string.
                var retVal = new string(NativeStringHelpers.GetCharPointer((NativeTextBuffer*)GetNativeValue()));
                GC.KeepAlive((object)this);
                return retVal;
            }
        }

        #region Equals
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var v = obj as ProcessWithEnable;
            if (v == null)
                return false;

            // Only Process takes part in equality, so wrappers whose Process strings are equal
            // compare as equal.
            var retVal = this.Process == v.Process;

            GC.KeepAlive((object)this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object)this);
            return retVal;
        }
        #endregion
    }

    /// <summary>
    /// unspecified struct ksc_settings_compatibility::ExclusionsSettings::TlsCertificateSubject
    /// </summary>
    [NativeStructInfo(Id = 0x7FFE4B59)]
    public class TlsCertificateSubject : EkaStruct, IUnknownStruct
    {
        internal TlsCertificateSubject(IStructHolder holder) : base(holder, 0x7FFE4B59) { }

        internal unsafe TlsCertificateSubject(IStructHolder owner, void* pointer) : base(owner, pointer, 0x7FFE4B59) { }

        protected unsafe TlsCertificateSubject(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected TlsCertificateSubject(IStructHolder holder, uint id) : base(holder, id) { }

        internal unsafe ksc_settings_compatibility.ExclusionsSettings.TlsCertificateSubject* ToNativeTlsCertificateSubject()
        {
            // Gives direct access to the native TlsCertificateSubject at this wrapper's address.
            return (ksc_settings_compatibility.ExclusionsSettings.TlsCertificateSubject*)GetNativeValue();
        }

        /// <summary>
        /// unspecified String
        /// </summary>
        public unsafe string Name
        {
            get
            {
                // Name is the text buffer at offset zero of the native TlsCertificateSubject,
                // copied into a managed string on each read.
                var retVal = new string(NativeStringHelpers.GetCharPointer((NativeTextBuffer*)GetNativeValue()));
                GC.KeepAlive((object)this);
                return retVal;
            }
        }

        #region Equals
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var v = obj as TlsCertificateSubject;
            if (v == null)
                return false;

            // Equality rests on Name alone, compared with ==, so it is ordinal and case-sensitive.
            var retVal = this.Name == v.Name;

            GC.KeepAlive((object)this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object)this);
            return retVal;
        }
        #endregion
    }

    /// <summary>
    /// unspecified struct ksc_settings_compatibility::ExclusionsSettings::NetworkCommunicationRule
    /// </summary>
    [NativeStructInfo(Id = 0x6E75C176)]
    public partial class NetworkCommunicationRule : EkaStruct, IUnknownStruct
    {
        internal NetworkCommunicationRule(IStructHolder holder) : base(holder, 0x6E75C176) { }

        internal unsafe NetworkCommunicationRule(IStructHolder owner, void* pointer) : base(owner, pointer, 0x6E75C176) { }

        protected unsafe NetworkCommunicationRule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected NetworkCommunicationRule(IStructHolder holder, uint id) : base(holder, id) { }

        internal unsafe ksc_settings_compatibility.ExclusionsSettings.NetworkCommunicationRule* ToNativeNetworkCommunicationRule()
        {
            // Casts the base address to the native NetworkCommunicationRule layout for direct
            // interop access.
            return (ksc_settings_compatibility.ExclusionsSettings.NetworkCommunicationRule*)GetNativeValue();
        }

        /// <summary>
        /// struct ::ksc_settings_compatibility::ExclusionsSettings::RuleSettings
        /// </summary>
        public unsafe RuleSettings RuleSettings
        {
            get
            {
                // RuleSettings views the leading section of the native NetworkCommunicationRule
                // through the parent's own address and holder.
                var me = (ksc_settings_compatibility.ExclusionsSettings.NetworkCommunicationRule*)GetNativeValue();
                var retVal = new RuleSettings(m_holder, (void*)me);
                GC.KeepAlive((object)this);
                return retVal;
            }
        }

        #region Equals
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var v = obj as NetworkCommunicationRule;
            if (v == null)
                return false;

            // Scalar and string terms use ==. Processes, TlsCertificateMd5 and
            // TlsCertificateSubjectNames are compared in order with SequenceEqual, so reordering
            // subject names or processes makes two rules unequal. The terms are evaluated left to
            // right, and the first mismatch stops all further native reads, including those for
            // the later sequences.
            var retVal = this.RuleSettings.Equals(v.RuleSettings) &&
                    this.RuleName == v.RuleName &&
                    this.Direction == v.Direction &&
                    this.Protocol == v.Protocol &&
                    this.ProtocolNumber == v.ProtocolNumber &&
                    this.LocalPortRange == v.LocalPortRange &&
                    this.RemotePortRange == v.RemotePortRange &&
                    this.LocalAdress == v.LocalAdress &&
                    this.RemoteAdress == v.RemoteAdress &&
                    this.ApplyProcesses == v.ApplyProcesses &&
                    this.Processes.SequenceEqual(v.Processes) &&
                    this.TlsSni == v.TlsSni &&
                    this.TlsCertificateMd5.SequenceEqual(v.TlsCertificateMd5) &&
                    this.TlsCertificateSubjectNames.SequenceEqual(v.TlsCertificateSubjectNames) &&
                    this.TlsCertificateIssuerName == v.TlsCertificateIssuerName &&
                    this.TlsCertificateCheckResult == v.TlsCertificateCheckResult &&
                    this.RawSocket == v.RawSocket;

            GC.KeepAlive((object)this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object)this);
            return retVal;
        }
        #endregion
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 0x6043236F)]
    public partial class PolicyValue6043236f : EkaStruct, IUnknownStruct
    {
        internal PolicyValue6043236f(IStructHolder holder) : base(holder, 0x6043236F) { }

        internal unsafe PolicyValue6043236f(IStructHolder owner, void* pointer) : base(owner, pointer, 0x6043236F) { }

        protected unsafe PolicyValue6043236f(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected PolicyValue6043236f(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// Returns the raw native list record for network rules, the same memory Value wraps.
        /// </summary>
        internal unsafe SettingsRecord31* ToNativeNetworkRuleList()
        {
            return (SettingsRecord31*)GetNativeValue();
        }

        public unsafe IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.NetworkCommunicationRule> Value
        {
            get
            {
                var me = GetNativeValue();
                // NetworkCommunicationRuleList is given a field reference to this holder and
                // address, and a new list object is built on each get.
                var retVal = new NorveVia.Platform.NativeInterop.Details.NetworkCommunicationRuleList(new StructHolderFieldReference(m_holder, me));
                GC.KeepAlive((object)this);
                return retVal;
            }
        }

        #region Equals
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var v = obj as PolicyValue6043236f;
            if (v == null)
                return false;

            bool retVal;
            // The other list is taken once and then compared pairwise in order with the default
            // comparer for NetworkCommunicationRule. Mandatory and Locked must also match.
            // Example: lists that are equal except for one extra trailing rule give false.
            var tok = v.Value;
            if (this.Value.SequenceEqual(tok) &&
                this.Mandatory == v.Mandatory &&
                this.Locked == v.Locked)
                retVal = true;
            else
                retVal = false;

            GC.KeepAlive((object)this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object)this);
            return retVal;
        }

        #endregion
    }
}
