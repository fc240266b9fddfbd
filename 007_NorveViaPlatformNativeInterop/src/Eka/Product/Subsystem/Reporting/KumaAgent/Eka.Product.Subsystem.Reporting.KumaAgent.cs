/*
 * Exposes native report structs for an agent's connections and connectors to managed code as
 * classes whose properties read fields at fixed byte offsets from the pointer returned by the
 * inherited m_holder.GetValue(). The connection reports derive from KumaAgentConnectionReport;
 * only the agent-certificate report adds a field, a Reason enum that can also be written. The
 * connector reports derive from KumaAgentConnectorReport, which adds a connector name and URL, and
 * the telemetry-gap report adds two dates and a text field. Every Equals first narrows the type,
 * then chains to base.Equals, then compares the class's own fields. Each property access ends with
 * GC.KeepAlive so the wrapper outlives the raw read.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details.Utils;
using NorveVia.Platform.NativeInterop.Eka.Product.Reports.KumaAgent;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Settings.KumaAgent;
using NorveVia.Platform.NativeInterop.Interop.Transport;
using NorveVia.Platform.NativeInterop.Log;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent {
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=3963849955U)]
    public partial class KumaAgentWrongCertificateAgentReport : NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent.KumaAgentConnectionReport, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// Reinterprets the address held by m_holder as the native struct of this report type;
        /// nothing is checked or copied, and callers inside the assembly use the result as a typed
        /// view of the same memory the properties read.
        /// </summary>
        unsafe internal product.subsystem.reporting.kuma_agent.KumaAgentWrongCertificateAgentReport* v() {
            return (((product.subsystem.reporting.kuma_agent.KumaAgentWrongCertificateAgentReport*)(this.m_holder.GetValue())));
        }
        /// <summary>
        /// Reason is kept in native memory as a 32-bit int at byte 152 and cast to the enum in both
        /// directions. An int that names no enum member therefore comes back as an unnamed enum
        /// value, and the setter writes whatever value it gets straight into the struct.
        /// </summary>
        unsafe public NorveVia.Platform.NativeInterop.Eka.Product.Reports.KumaAgent.Reason Reason {
            get {
                // The raw int is read before the KeepAlive calls below, so the read happens while
                // this wrapper is still known to be reachable.
                int result = *(((int*)(((nint)this.m_holder.GetValue())+152)));
                // An unmanaged pointer from GetValue is not tracked by the GC, so this call keeps
                // the wrapper, and with it the holder, reachable until after the read has
                // finished.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (NorveVia.Platform.NativeInterop.Eka.Product.Reports.KumaAgent.Reason)result;
            }
            set {
                *(((int*)(((nint)this.m_holder.GetValue())+152))) = (int)value;
                // The store into native memory comes first and KeepAlive after it, so the wrapper
                // cannot become unreachable partway through the write.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Two agent-certificate reports are equal when obj is this type or derives from it,
        /// base.Equals holds, and both Reason ints match. Because &amp;&amp; short-circuits, Reason
        /// is never read when the base comparison already failed.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            // A null argument is never equal, and returning here keeps the cast and the native
            // reads below from running.
            if ((obj == null)) {
                return false;
            }
            // Casting with as gives null for any other type, so a sibling such as the
            // server-certificate report compares unequal instead of throwing.
            NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent.KumaAgentWrongCertificateAgentReport kumaAgentWrongCertificateAgentReport = obj as NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent.KumaAgentWrongCertificateAgentReport;
            if ((kumaAgentWrongCertificateAgentReport == null)) {
                return false;
            }
            bool ret;
            // For example, two reports whose base fields match but whose stored Reason ints are 1
            // and 2 give false.
            if (((base.Equals(kumaAgentWrongCertificateAgentReport) && (this.Reason == kumaAgentWrongCertificateAgentReport.Reason)))) {
                ret = true;
            }
            else {
                ret = false;
            }
            // Both objects stay reachable until every native field on either side has been read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return ret;
        }
    }
    /// <summary>
    /// Adds no fields of its own, so equality depends only on the type test and on
    /// KumaAgentConnectionReport's Equals.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=1387130142U)]
    public class KumaAgentWrongCertificateServerReport : NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent.KumaAgentConnectionReport, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        unsafe internal product.subsystem.reporting.kuma_agent.KumaAgentWrongCertificateServerReport* v() {
            return (((product.subsystem.reporting.kuma_agent.KumaAgentWrongCertificateServerReport*)(this.m_holder.GetValue())));
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent.KumaAgentWrongCertificateServerReport kumaAgentWrongCertificateServerReport = obj as NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent.KumaAgentWrongCertificateServerReport;
            if ((kumaAgentWrongCertificateServerReport == null)) {
                return false;
            }
            bool ret = base.Equals(kumaAgentWrongCertificateServerReport);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return ret;
        }
    }
    /// <summary>
    /// Like the server-certificate report, this class only narrows the type. Two instances are
    /// equal exactly when base.Equals holds.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=1691931646U)]
    public class KumaAgentServerConnectionErrorReport : NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent.KumaAgentConnectionReport, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        unsafe internal product.subsystem.reporting.kuma_agent.KumaAgentServerConnectionErrorReport* v() {
            return (((product.subsystem.reporting.kuma_agent.KumaAgentServerConnectionErrorReport*)(this.m_holder.GetValue())));
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent.KumaAgentServerConnectionErrorReport kumaAgentServerConnectionErrorReport = obj as NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent.KumaAgentServerConnectionErrorReport;
            if ((kumaAgentServerConnectionErrorReport == null)) {
                return false;
            }
            bool ret = base.Equals(kumaAgentServerConnectionErrorReport);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return ret;
        }
    }
    /// <summary>
    /// Base class for the connector reports. On top of ReportRecord it exposes two read-only
    /// strings stored 32 bytes apart, at offsets 88 and 120.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=3209754580U)]
    public class KumaAgentConnectorReport : NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportRecord, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        unsafe internal product.subsystem.reporting.kuma_agent.KumaAgentConnectorReport* v() {
            return (((product.subsystem.reporting.kuma_agent.KumaAgentConnectorReport*)(this.m_holder.GetValue())));
        }
        unsafe public string ConnectorName {
            get {
                // Getstr takes the address of the embedded string at offset 88, and new string
                // copies its characters. Each get therefore builds a fresh managed string, and a
                // string already returned does not follow later changes in native memory.
                string result = new string(Module1.Getstr(((eka.types.ei*)(((nint)this.m_holder.GetValue())+88))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        unsafe public string Url {
            get {
                // Uses the same pattern for the next string slot, 32 bytes after ConnectorName.
                string result = new string(Module1.Getstr(((eka.types.ei*)(((nint)this.m_holder.GetValue())+120))));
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
            NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent.KumaAgentConnectorReport kumaAgentConnectorReport = obj as NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent.KumaAgentConnectorReport;
            if ((kumaAgentConnectorReport == null)) {
                return false;
            }
            bool ret;
            // String == compares by value, so text from two separate reads still matches.
            // base.Equals runs first, and both string reads are skipped when it fails.
            if (((base.Equals(kumaAgentConnectorReport) && (this.ConnectorName == kumaAgentConnectorReport.ConnectorName)) 
                        && (this.Url == kumaAgentConnectorReport.Url))) {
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
    /// <summary>
    /// Adds no fields, so equality comes down to the type test plus KumaAgentConnectorReport's
    /// checks of the base record, ConnectorName and Url.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=1201417577U)]
    public class KumaAgentSuccessfullyConnectedToEventProviderReport : NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent.KumaAgentConnectorReport, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        unsafe internal product.subsystem.reporting.kuma_agent.KumaAgentSuccessfullyConnectedToEventProviderReport* v() {
            return (((product.subsystem.reporting.kuma_agent.KumaAgentSuccessfullyConnectedToEventProviderReport*)(this.m_holder.GetValue())));
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent.KumaAgentSuccessfullyConnectedToEventProviderReport kumaAgentSuccessfullyConnectedToEventProviderReport = obj as NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent.KumaAgentSuccessfullyConnectedToEventProviderReport;
            if ((kumaAgentSuccessfullyConnectedToEventProviderReport == null)) {
                return false;
            }
            bool ret = base.Equals(kumaAgentSuccessfullyConnectedToEventProviderReport);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return ret;
        }
    }
    /// <summary>
    /// Another connector report that only narrows the type. Its Equals defers fully to the
    /// connector base once the as-cast succeeds.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=1057142856U)]
    public class KumaAgentEventProviderDisabledReport : NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent.KumaAgentConnectorReport, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        unsafe internal product.subsystem.reporting.kuma_agent.KumaAgentEventProviderDisabledReport* v() {
            return (((product.subsystem.reporting.kuma_agent.KumaAgentEventProviderDisabledReport*)(this.m_holder.GetValue())));
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent.KumaAgentEventProviderDisabledReport kumaAgentEventProviderDisabledReport = obj as NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent.KumaAgentEventProviderDisabledReport;
            if ((kumaAgentEventProviderDisabledReport == null)) {
                return false;
            }
            bool ret = base.Equals(kumaAgentEventProviderDisabledReport);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return ret;
        }
    }
    /// <summary>
    /// Same shape as the two connector reports above: no own fields and a type-checked call to
    /// base.Equals.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=2275217029U)]
    public class KumaAgentEventProviderConnectionErrorReport : NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent.KumaAgentConnectorReport, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        unsafe internal product.subsystem.reporting.kuma_agent.KumaAgentEventProviderConnectionErrorReport* v() {
            return (((product.subsystem.reporting.kuma_agent.KumaAgentEventProviderConnectionErrorReport*)(this.m_holder.GetValue())));
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent.KumaAgentEventProviderConnectionErrorReport kumaAgentEventProviderConnectionErrorReport = obj as NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent.KumaAgentEventProviderConnectionErrorReport;
            if ((kumaAgentEventProviderConnectionErrorReport == null)) {
                return false;
            }
            bool ret = base.Equals(kumaAgentEventProviderConnectionErrorReport);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return ret;
        }
    }
    /// <summary>
    /// Extends the connector report with two dates at offsets 152 and 160 and a string at 168.
    /// Offset 152 is where Url's slot at 120 ends, 32 bytes later.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=1808326678U)]
    public class KumaAgentEventProviderTelemetryGapReport : NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent.KumaAgentConnectorReport, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        unsafe internal product.subsystem.reporting.kuma_agent.KumaAgentEventProviderTelemetryGapReport* v() {
            return (((product.subsystem.reporting.kuma_agent.KumaAgentEventProviderTelemetryGapReport*)(this.m_holder.GetValue())));
        }
        unsafe public System.DateTime ConnectionLostDate {
            get {
                product.subsystem.reporting.kuma_agent.KumaAgentEventProviderTelemetryGapReport* tmp0 = ((product.subsystem.reporting.kuma_agent.KumaAgentEventProviderTelemetryGapReport*)(this.m_holder.GetValue()));
                // Copies the 8-byte slot at offset 152 out of native memory into a local
                // datetime_t; the next slot starts at 160.
                datetime_t tmp1 = *(((datetime_t*)(((nint)tmp0)+152)));
                // Module1.UnmanagedToManaged turns the native value into a System.DateTime; this
                // getter adds no checks of its own.
                System.DateTime result = Module1.UnmanagedToManaged(tmp1);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        unsafe public System.DateTime ConnectionRestoredDate {
            get {
                product.subsystem.reporting.kuma_agent.KumaAgentEventProviderTelemetryGapReport* tmp0 = ((product.subsystem.reporting.kuma_agent.KumaAgentEventProviderTelemetryGapReport*)(this.m_holder.GetValue()));
                // Same steps for the slot at offset 160, eight bytes after ConnectionLostDate.
                datetime_t tmp1 = *(((datetime_t*)(((nint)tmp0)+160)));
                System.DateTime result = Module1.UnmanagedToManaged(tmp1);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        unsafe public string LostLogs {
            get {
                // LostLogs is read as text through Getstr at offset 168, right after the two date
                // slots (152 + 8 + 8).
                string result = new string(Module1.Getstr(((eka.types.ei*)(((nint)this.m_holder.GetValue())+168))));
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
            NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent.KumaAgentEventProviderTelemetryGapReport kumaAgentEventProviderTelemetryGapReport = obj as NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent.KumaAgentEventProviderTelemetryGapReport;
            if ((kumaAgentEventProviderTelemetryGapReport == null)) {
                return false;
            }
            bool ret;
            // DateTime == compares Ticks only and ignores Kind, so dates with equal ticks but
            // different Kind values still count as equal. The string comparison on LostLogs runs
            // last, only after both dates match.
            if (((((base.Equals(kumaAgentEventProviderTelemetryGapReport) && (this.ConnectionLostDate == kumaAgentEventProviderTelemetryGapReport.ConnectionLostDate)) 
                        && (this.ConnectionRestoredDate == kumaAgentEventProviderTelemetryGapReport.ConnectionRestoredDate)) 
                        && (this.LostLogs == kumaAgentEventProviderTelemetryGapReport.LostLogs)))) {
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
}
