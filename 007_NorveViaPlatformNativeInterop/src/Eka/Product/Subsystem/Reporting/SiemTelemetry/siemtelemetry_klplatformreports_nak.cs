/*
 * Wraps the native Siem connection report family: SiemConnectionReport holds the server IP address
 * string at offset 88, and three derived reports build on it. The error and
 * wrong-server-certificate reports add nothing and differ only by type.
 * SiemWrongCertificateAgentReport adds an int-backed Reason at offset 120. Each Equals narrows by
 * type, defers to base.Equals for inherited fields, then compares any own field.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.SiemTelemetry
{
    /// <summary>
    /// Базовый класс для отчётов о подключении Siem.
    /// Это всегда отчет о IP-адресе Siem-сервера
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3798737764)]
    public partial class SiemConnectionReport:
        NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportRecord,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Casts the m_holder address to the native SiemConnectionReport type without copying.
        /// </summary>
        internal unsafe global::product.subsystem.reporting.siem_telemetry.SiemConnectionReport* v() => ((global::product.subsystem.reporting.siem_telemetry.SiemConnectionReport*)m_holder.GetValue());

        
        public unsafe string IpAddress
        {
            get
            {
                // Copies the eka.types.ei string at offset 88 into a new managed string; there is
                // no setter.
                var __result__ = new string(NativeStrings.GetChars((eka.types.ei*)((nint)m_holder.GetValue() + (nint)88)));
                // Keeps the wrapper reachable until the native read has finished.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __result__;
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Non-Siem-connection objects become null and compare unequal; subclass instances pass
            // this cast.
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.SiemTelemetry.SiemConnectionReport;
            if (other == null)
            {
                return false;
            }
            bool __result__;
            // ReportRecord state first, then the address by value; the string is only copied out
            // when the base check passes.
            if (base.Equals(other) && this.IpAddress == other.IpAddress)
            {
                __result__ = true;
            }
            else
            {
                __result__ = false;
            }

            GC.KeepAlive(this);
            // Keeps the argument reachable because its native block may have been read during the
            // comparison.
            GC.KeepAlive(obj);
            return __result__;
        }

    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.SiemTelemetry
{
    /// <summary>
    /// Подключение к Siem перешло в состояние `SiemServerConnectionError`
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2525476597)]
    public class SiemServerConnectionErrorReport:
        NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.SiemTelemetry.SiemConnectionReport,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Typed pointer to the native SiemServerConnectionErrorReport, which has no fields of its
        /// own.
        /// </summary>
        internal unsafe global::product.subsystem.reporting.siem_telemetry.SiemServerConnectionErrorReport* v() => ((global::product.subsystem.reporting.siem_telemetry.SiemServerConnectionErrorReport*)m_holder.GetValue());

        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.SiemTelemetry.SiemServerConnectionErrorReport;
            if (other == null)
            {
                return false;
            }
            // After the type check, the result is base.Equals alone.
            var __result__ = base.Equals(other);

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __result__;
        }

    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.SiemTelemetry
{
    /// <summary>
    /// Подключение к Siem перешло в состояние `SiemWrongCertificateServer`
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3314379763)]
    public class SiemWrongCertificateServerReport:
        NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.SiemTelemetry.SiemConnectionReport,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Typed pointer to the native SiemWrongCertificateServerReport; no own fields.
        /// </summary>
        internal unsafe global::product.subsystem.reporting.siem_telemetry.SiemWrongCertificateServerReport* v() => ((global::product.subsystem.reporting.siem_telemetry.SiemWrongCertificateServerReport*)m_holder.GetValue());

        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.SiemTelemetry.SiemWrongCertificateServerReport;
            if (other == null)
            {
                return false;
            }
            // Same rule: matching type, then inherited fields only.
            var __result__ = base.Equals(other);

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __result__;
        }

    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.SiemTelemetry
{
    /// <summary>
    /// Подключение к Siem перешло в состояние `SiemWrongCertificateAgent`
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 505211368)]
    public class SiemWrongCertificateAgentReport:
        NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.SiemTelemetry.SiemConnectionReport,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Typed pointer to the native SiemWrongCertificateAgentReport, the only Siem report with
        /// its own field.
        /// </summary>
        internal unsafe global::product.subsystem.reporting.siem_telemetry.SiemWrongCertificateAgentReport* v() => ((global::product.subsystem.reporting.siem_telemetry.SiemWrongCertificateAgentReport*)m_holder.GetValue());

        
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.Product.Reports.SiemTelemetry.Reason Reason
        {
            get
            {
                // Reads a 4-byte int at offset 120, past the inherited address at 88, and casts it
                // to Reason; unnamed values are returned as bare numbers.
                var __result__ = (*(int*)((nint)m_holder.GetValue() + (nint)120));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (global::NorveVia.Platform.NativeInterop.Eka.Product.Reports.SiemTelemetry.Reason)__result__;
            }
            // Stores the enum's int value into the native block in place, so later reads of that
            // memory see it.
            set
            {
                (*(int*)((nint)m_holder.GetValue() + (nint)120)) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.SiemTelemetry.SiemWrongCertificateAgentReport;
            if (other == null)
            {
                return false;
            }
            bool __result__;
            // Requires the same type, equal base fields including IpAddress, and an equal Reason.
            if (base.Equals(other) && this.Reason == other.Reason)
            {
                __result__ = true;
            }
            else
            {
                __result__ = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __result__;
        }

    }
}
