/*
 * Exposes native reports about monitored file and registry changes, plus a set of profile reports,
 * to managed code. Each wrapper locates its native struct through the pointer from the inherited
 * m_holder. The profile report classes add no fields, so their Equals only narrows the type and
 * defers to ProfileReport. The three change reports read strings at fixed offsets through
 * Module1.Getstr and copy them into new managed strings on every get. Each one embeds a User
 * struct that its getter wraps around the same holder and its setter overwrites field by field.
 * Their Equals methods compare fields in declaration order and stop at the first mismatch.
 * GC.KeepAlive after each access keeps the wrapper reachable until the raw reads are done.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details.Utils;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Settings.Sim;
using NorveVia.Platform.NativeInterop.Interop.Transport;
using NorveVia.Platform.NativeInterop.Log;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim {
    /// <summary>
    /// This class and the four ProfileReport classes after it add no fields. Each Equals only
    /// narrows the type with as and then returns ProfileReport's verdict.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=1062342036U)]
    public class SimProfileReport : NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ProfileReport, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// Reinterprets the holder's address as this report's native struct without checking or
        /// copying anything.
        /// </summary>
        unsafe internal product.subsystem.reporting.sim.SimProfileReport* v() {
            return (((product.subsystem.reporting.sim.SimProfileReport*)(this.m_holder.GetValue())));
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            // A null argument is never equal; returning early also avoids the cast below.
            if ((obj == null)) {
                return false;
            }
            // Because as gives null for other types, a SimOnDemandProfileReport passed here
            // compares unequal. It derives from ProfileReport directly, not from this class.
            NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimProfileReport simProfileReport = obj as NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimProfileReport;
            if ((simProfileReport == null)) {
                return false;
            }
            bool ret = base.Equals(simProfileReport);
            // Keeps both wrappers reachable until the base comparison has finished reading native
            // memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return ret;
        }
    }
    /// <summary>
    /// Differs from SimProfileReport only in its type; two instances are equal when ProfileReport's
    /// Equals says so.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=3749890628U)]
    public class SimOnAccessProfileReport : NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ProfileReport, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        unsafe internal product.subsystem.reporting.sim.SimOnAccessProfileReport* v() {
            return (((product.subsystem.reporting.sim.SimOnAccessProfileReport*)(this.m_holder.GetValue())));
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimOnAccessProfileReport simOnAccessProfileReport = obj as NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimOnAccessProfileReport;
            if ((simOnAccessProfileReport == null)) {
                return false;
            }
            bool ret = base.Equals(simOnAccessProfileReport);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return ret;
        }
    }
    /// <summary>
    /// Type-only subclass of ProfileReport, compared exactly as the two profile reports above.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=3245487237U)]
    public class SimOnDemandProfileReport : NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ProfileReport, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        unsafe internal product.subsystem.reporting.sim.SimOnDemandProfileReport* v() {
            return (((product.subsystem.reporting.sim.SimOnDemandProfileReport*)(this.m_holder.GetValue())));
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimOnDemandProfileReport simOnDemandProfileReport = obj as NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimOnDemandProfileReport;
            if ((simOnDemandProfileReport == null)) {
                return false;
            }
            bool ret = base.Equals(simOnDemandProfileReport);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return ret;
        }
    }
    /// <summary>
    /// Another type-only profile report. Instances of the other profile classes never equal it
    /// because of the as-cast.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=1152021420U)]
    public class SimCreateSnapshotProfileReport : NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ProfileReport, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        unsafe internal product.subsystem.reporting.sim.SimCreateSnapshotProfileReport* v() {
            return (((product.subsystem.reporting.sim.SimCreateSnapshotProfileReport*)(this.m_holder.GetValue())));
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimCreateSnapshotProfileReport simCreateSnapshotProfileReport = obj as NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimCreateSnapshotProfileReport;
            if ((simCreateSnapshotProfileReport == null)) {
                return false;
            }
            bool ret = base.Equals(simCreateSnapshotProfileReport);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return ret;
        }
    }
    /// <summary>
    /// Last of the five type-only profile reports, with the same null check, type test and base
    /// call.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=761040972U)]
    public class SimResetStatusProfileReport : NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ProfileReport, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        unsafe internal product.subsystem.reporting.sim.SimResetStatusProfileReport* v() {
            return (((product.subsystem.reporting.sim.SimResetStatusProfileReport*)(this.m_holder.GetValue())));
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimResetStatusProfileReport simResetStatusProfileReport = obj as NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimResetStatusProfileReport;
            if ((simResetStatusProfileReport == null)) {
                return false;
            }
            bool ret = base.Equals(simResetStatusProfileReport);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return ret;
        }
    }
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=749871580U)]
    public partial class SimFileChangedReport : NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportRecord, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// The file-change report reads six strings in 32-byte steps from offset 92 (92, 124, 156,
        /// 188, 220, 252), then an embedded User at 284 and NewFileName at 320. In this class only
        /// User has a setter.
        /// </summary>
        unsafe internal product.subsystem.reporting.sim.SimFileChangedReport* v() {
            return (((product.subsystem.reporting.sim.SimFileChangedReport*)(this.m_holder.GetValue())));
        }
        unsafe public string RuleId {
            get {
                // Getstr takes the address of the string slot at offset 92, and new string copies
                // the text, so every get allocates a fresh managed string.
                string result = new string(Module1.Getstr(((eka.types.ei*)(((nint)this.m_holder.GetValue())+92))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        unsafe public string RuleName {
            get {
                // RuleName sits one 32-byte slot after RuleId: 92 + 32 = 124.
                string result = new string(Module1.Getstr(((eka.types.ei*)(((nint)this.m_holder.GetValue())+124))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        unsafe public string FileName {
            get {
                string result = new string(Module1.Getstr(((eka.types.ei*)(((nint)this.m_holder.GetValue())+156))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        unsafe public string ProcessName {
            get {
                string result = new string(Module1.Getstr(((eka.types.ei*)(((nint)this.m_holder.GetValue())+188))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        unsafe public string Md5 {
            get {
                // The hash is read as plain text like the other strings, and no format or length
                // check happens here.
                string result = new string(Module1.Getstr(((eka.types.ei*)(((nint)this.m_holder.GetValue())+220))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        unsafe public string Sha256 {
            get {
                // Sha256 occupies the last string slot before the embedded User: 252 + 32 = 284.
                string result = new string(Module1.Getstr(((eka.types.ei*)(((nint)this.m_holder.GetValue())+252))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        /// <summary>
        /// The getter hands the User constructor this report's own holder and the address 284 bytes
        /// into the struct, so the User wrapper is tied to the same holder as the report.
        /// </summary>
        unsafe public NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.User User {
            get {
                product.subsystem.reporting.sim.SimFileChangedReport* tmp0 = ((product.subsystem.reporting.sim.SimFileChangedReport*)(this.m_holder.GetValue()));
                NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.User result = new NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.User(this.m_holder, ((void*)(((nint)tmp0)+284)));
                // Only one KeepAlive is needed here, because the holder has already been passed to
                // the User constructor.
                GC.KeepAlive(this);
                return result;
            }
            // Assignment overwrites the embedded slot field by field rather than swapping holders.
            // The string at the User's offset 0 goes through Module1.CopyString, and the int at
            // its offset 32 is copied directly.
            set {
                product.subsystem.reporting.User* tmp0 = ((product.subsystem.reporting.User*)(((nint)this.m_holder.GetValue())+284));
                // Assigning null throws NullReferenceException here, before either native field
                // changes.
                void* tmp1 = value.m_holder.GetValue();
                // CopyString receives this report's slot first and the source second; the int copy
                // on the next line also writes from tmp1 into tmp0.
                Module1.CopyString(((eka.types.ei*)(tmp0)), ((eka.types.ei*)(tmp1)));
                (*(((int*)(((nint)tmp0)+32)))) = (*(((int*)(((nint)tmp1)+32))));
                GC.KeepAlive(this);
                // Keeps the source User reachable until both of its native fields have been read.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        unsafe public string NewFileName {
            get {
                // Offset 320 is 36 bytes after the User slot at 284, the point where that slot's
                // int at offset 32 ends.
                string result = new string(Module1.Getstr(((eka.types.ei*)(((nint)this.m_holder.GetValue())+320))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimFileChangedReport simFileChangedReport = obj as NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimFileChangedReport;
            if ((simFileChangedReport == null)) {
                return false;
            }
            bool ret;
            // The chain runs base, ModificationType, then each string, User and NewFileName in
            // turn. For example, two reports that differ only in Sha256 stop at the eighth test,
            // and the User and NewFileName reads never happen. User.Equals is called on two
            // freshly built wrappers.
            if ((((((((((base.Equals(simFileChangedReport) && (this.ModificationType == simFileChangedReport.ModificationType)) 
                        && (this.RuleId == simFileChangedReport.RuleId)) 
                        && (this.RuleName == simFileChangedReport.RuleName)) 
                        && (this.FileName == simFileChangedReport.FileName)) 
                        && (this.ProcessName == simFileChangedReport.ProcessName)) 
                        && (this.Md5 == simFileChangedReport.Md5)) 
                        && (this.Sha256 == simFileChangedReport.Sha256)) 
                        && this.User.Equals(simFileChangedReport.User)) 
                        && (this.NewFileName == simFileChangedReport.NewFileName))) {
                ret = true;
            }
            else {
                ret = false;
            }
            // The argument is kept alive as well, since its native fields were read through the
            // cast reference.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return ret;
        }
    }
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=1342928746U)]
    public partial class SimFileChangeBlockedReport : NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportRecord, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// Same layout as the file-change report up to ProcessName at 188, but without the two hash
        /// strings, so User sits at 220 and NewFileName at 256.
        /// </summary>
        unsafe internal product.subsystem.reporting.sim.SimFileChangeBlockedReport* v() {
            return (((product.subsystem.reporting.sim.SimFileChangeBlockedReport*)(this.m_holder.GetValue())));
        }
        unsafe public string RuleId {
            get {
                string result = new string(Module1.Getstr(((eka.types.ei*)(((nint)this.m_holder.GetValue())+92))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        unsafe public string RuleName {
            get {
                string result = new string(Module1.Getstr(((eka.types.ei*)(((nint)this.m_holder.GetValue())+124))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        unsafe public string FileName {
            get {
                // FileName uses the same 156 offset as in the file-change report, because both
                // layouts agree up to ProcessName.
                string result = new string(Module1.Getstr(((eka.types.ei*)(((nint)this.m_holder.GetValue())+156))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        unsafe public string ProcessName {
            get {
                string result = new string(Module1.Getstr(((eka.types.ei*)(((nint)this.m_holder.GetValue())+188))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        unsafe public NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.User User {
            get {
                product.subsystem.reporting.sim.SimFileChangeBlockedReport* tmp0 = ((product.subsystem.reporting.sim.SimFileChangeBlockedReport*)(this.m_holder.GetValue()));
                // Wraps the embedded User at offset 220, sharing this report's holder, as the
                // file-change report does at 284.
                NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.User result = new NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.User(this.m_holder, ((void*)(((nint)tmp0)+220)));
                GC.KeepAlive(this);
                return result;
            }
            // Copies the source User into the slot at 220, the string through CopyString and the
            // int at its offset 32 directly. A null value throws before anything is written.
            set {
                product.subsystem.reporting.User* tmp0 = ((product.subsystem.reporting.User*)(((nint)this.m_holder.GetValue())+220));
                void* tmp1 = value.m_holder.GetValue();
                Module1.CopyString(((eka.types.ei*)(tmp0)), ((eka.types.ei*)(tmp1)));
                (*(((int*)(((nint)tmp0)+32)))) = (*(((int*)(((nint)tmp1)+32))));
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        unsafe public string NewFileName {
            get {
                // 256 is 220 + 36, just past the embedded User's int at its offset 32.
                string result = new string(Module1.Getstr(((eka.types.ei*)(((nint)this.m_holder.GetValue())+256))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimFileChangeBlockedReport simFileChangeBlockedReport = obj as NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimFileChangeBlockedReport;
            if ((simFileChangeBlockedReport == null)) {
                return false;
            }
            bool ret;
            // Same order as the file-change comparison minus Md5 and Sha256, so a mismatch in User
            // stops the chain before NewFileName is read.
            if (((((((((base.Equals(simFileChangeBlockedReport) && (this.ModificationType == simFileChangeBlockedReport.ModificationType)) 
                        && (this.RuleId == simFileChangeBlockedReport.RuleId)) 
                        && (this.RuleName == simFileChangeBlockedReport.RuleName)) 
                        && (this.FileName == simFileChangeBlockedReport.FileName)) 
                        && (this.ProcessName == simFileChangeBlockedReport.ProcessName)) 
                        && this.User.Equals(simFileChangeBlockedReport.User)) 
                        && (this.NewFileName == simFileChangeBlockedReport.NewFileName)))) {
                ret = true;
            }
            else {
                ret = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return ret;
        }
    }
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=1282616700U)]
    public partial class SimRegistryChangedReport : NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportRecord, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// Rule strings sit at 92 and 124, registry key and value names at 160 and 192, ProcessName
        /// at 224, the embedded User at 256 and NewRegistryKeyName at 292.
        /// </summary>
        unsafe internal product.subsystem.reporting.sim.SimRegistryChangedReport* v() {
            return (((product.subsystem.reporting.sim.SimRegistryChangedReport*)(this.m_holder.GetValue())));
        }
        unsafe public string RuleId {
            get {
                string result = new string(Module1.Getstr(((eka.types.ei*)(((nint)this.m_holder.GetValue())+92))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        unsafe public string RuleName {
            get {
                string result = new string(Module1.Getstr(((eka.types.ei*)(((nint)this.m_holder.GetValue())+124))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        unsafe public string RegistryKeyName {
            get {
                // Starts at 160 rather than 156: the layout leaves four bytes between RuleName's
                // 32-byte slot and this string.
                string result = new string(Module1.Getstr(((eka.types.ei*)(((nint)this.m_holder.GetValue())+160))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        unsafe public string RegistryValueName {
            get {
                string result = new string(Module1.Getstr(((eka.types.ei*)(((nint)this.m_holder.GetValue())+192))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        unsafe public string ProcessName {
            get {
                // ProcessName follows RegistryValueName by one 32-byte slot: 192 + 32 = 224.
                string result = new string(Module1.Getstr(((eka.types.ei*)(((nint)this.m_holder.GetValue())+224))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        unsafe public NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.User User {
            get {
                product.subsystem.reporting.sim.SimRegistryChangedReport* tmp0 = ((product.subsystem.reporting.sim.SimRegistryChangedReport*)(this.m_holder.GetValue()));
                // Wraps the embedded User at offset 256 on this report's holder.
                NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.User result = new NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.User(this.m_holder, ((void*)(((nint)tmp0)+256)));
                GC.KeepAlive(this);
                return result;
            }
            set {
                // Field-by-field copy into the slot at 256, as in the other change reports; the
                // source's holder is not kept.
                product.subsystem.reporting.User* tmp0 = ((product.subsystem.reporting.User*)(((nint)this.m_holder.GetValue())+256));
                void* tmp1 = value.m_holder.GetValue();
                Module1.CopyString(((eka.types.ei*)(tmp0)), ((eka.types.ei*)(tmp1)));
                (*(((int*)(((nint)tmp0)+32)))) = (*(((int*)(((nint)tmp1)+32))));
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        unsafe public string NewRegistryKeyName {
            get {
                // 292 is 256 + 36, right after the embedded User's int at its offset 32.
                string result = new string(Module1.Getstr(((eka.types.ei*)(((nint)this.m_holder.GetValue())+292))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimRegistryChangedReport simRegistryChangedReport = obj as NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim.SimRegistryChangedReport;
            if ((simRegistryChangedReport == null)) {
                return false;
            }
            bool ret;
            // Besides the fields read in this class, the chain checks ModificationType after the
            // base and ObjectType between RuleName and RegistryKeyName, so a differing ObjectType
            // ends the comparison before any registry name is read.
            if (((((((((((((base.Equals(simRegistryChangedReport) && (this.ModificationType == simRegistryChangedReport.ModificationType)) 
                        && (this.RuleId == simRegistryChangedReport.RuleId)) 
                        && (this.RuleName == simRegistryChangedReport.RuleName)) 
                        && (this.ObjectType == simRegistryChangedReport.ObjectType)) 
                        && (this.RegistryKeyName == simRegistryChangedReport.RegistryKeyName)) 
                        && (this.RegistryValueName == simRegistryChangedReport.RegistryValueName)) 
                        && (this.ProcessName == simRegistryChangedReport.ProcessName)) 
                        && this.User.Equals(simRegistryChangedReport.User)) 
                        && (this.NewRegistryKeyName == simRegistryChangedReport.NewRegistryKeyName)))))) {
                ret = true;
            }
            else {
                ret = false;
            }
            // Both wrappers stay reachable until the last native read on either side, including
            // the User wrappers built during the comparison.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return ret;
        }
    }
}
