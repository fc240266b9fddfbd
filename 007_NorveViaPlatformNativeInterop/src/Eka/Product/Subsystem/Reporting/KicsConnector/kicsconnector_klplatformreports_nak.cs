/*
 * Wraps native Kics connection report structures so managed code can read their fields. Each class
 * casts the address from the inherited m_holder to its native struct and reads fields at fixed
 * byte offsets. KicsConnectionReport has the IP address string at 88, each derived report has a
 * data diode protocol string at 120, and the agent-certificate report also has an int-backed
 * reason at 152. Equality is layered: each Equals first requires its own type, then defers to
 * base.Equals for inherited fields, and only then compares its own fields.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KicsConnector
{
    /// <summary>
    /// Базовый класс для отчётов о подключении к Kics.
    /// Всегда сообщает об IP-адресе Kics-сервера.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3346563997)]
    public partial class KicsConnectionReport:
        NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportRecord,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Casts the raw address from m_holder to the native KicsConnectionReport type; it points
        /// into the same memory the properties below read, not a copy.
        /// </summary>
        internal unsafe global::product.subsystem.reporting.kics_connector.KicsConnectionReport* v() => ((global::product.subsystem.reporting.kics_connector.KicsConnectionReport*)m_holder.GetValue());

        
        /// <summary>
        /// Exposes no setter, so managed callers can read the address through this property but not
        /// replace it.
        /// </summary>
        public unsafe string IpAddress
        {
            get
            {
                // Treats the bytes at offset 88 of the native block as an eka.types.ei string and
                // copies its characters into a new managed string, so the returned value does not
                // follow later changes to the native memory.
                var __result__ = new string(NativeStrings.GetChars((eka.types.ei*)((nint)m_holder.GetValue() + (nint)88)));
                // Keeps this wrapper reachable until after the native read, so it cannot be
                // collected while the raw address taken from m_holder is still in use.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __result__;
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null argument is never equal, so no native memory is touched for it.
            if (obj == null)
            {
                return false;
            }
            // The as-cast yields null for anything that is not a KicsConnectionReport or a
            // subclass of it; subclass instances pass, so comparing a base report with a derived
            // one checks only base fields and IpAddress.
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KicsConnector.KicsConnectionReport;
            if (other == null)
            {
                return false;
            }
            bool __result__;
            // base.Equals checks the inherited ReportRecord state first, and the &&
            // short-circuits, so IpAddress is copied out of native memory only when that passes.
            // String == compares by value, character by character.
            if (base.Equals(other) && this.IpAddress == other.IpAddress)
            {
                __result__ = true;
            }
            else
            {
                __result__ = false;
            }

            GC.KeepAlive(this);
            // Keeps the argument reachable as well, because its IpAddress getter may have read
            // from its native block during the comparison.
            GC.KeepAlive(obj);
            return __result__;
        }

    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KicsConnector
{
    /// <summary>
    /// Подключение к Kics перешло в `KicsServerConnectionError`.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2381027970)]
    public class KicsServerConnectionErrorReport:
        NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KicsConnector.KicsConnectionReport,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Same pointer cast as in the base class, typed to the derived native struct; the
        /// inherited IpAddress still reads offset 88 of this same block.
        /// </summary>
        internal unsafe global::product.subsystem.reporting.kics_connector.KicsServerConnectionErrorReport* v() => ((global::product.subsystem.reporting.kics_connector.KicsServerConnectionErrorReport*)m_holder.GetValue());

        
        public unsafe string DataDiodeProtocol
        {
            get
            {
                // Reads the string at offset 120, past the inherited IpAddress at 88; the other
                // three derived Kics reports use the same offset for their protocol string.
                var __result__ = new string(NativeStrings.GetChars((eka.types.ei*)((nint)m_holder.GetValue() + (nint)120)));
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
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KicsConnector.KicsServerConnectionErrorReport;
            if (other == null)
            {
                return false;
            }
            bool __result__;
            // Equal only for another KicsServerConnectionErrorReport with equal base fields,
            // including IpAddress, and an equal DataDiodeProtocol.
            if (base.Equals(other) && this.DataDiodeProtocol == other.DataDiodeProtocol)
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

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KicsConnector
{
    /// <summary>
    /// Подключение к Kics перешло в `KicsWrongCertificateServer`.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 200794944)]
    public class KicsWrongCertificateServerReport:
        NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KicsConnector.KicsConnectionReport,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Typed pointer to the native KicsWrongCertificateServerReport; as read here, its layout
        /// matches the error report, with the protocol string at 120.
        /// </summary>
        internal unsafe global::product.subsystem.reporting.kics_connector.KicsWrongCertificateServerReport* v() => ((global::product.subsystem.reporting.kics_connector.KicsWrongCertificateServerReport*)m_holder.GetValue());

        
        public unsafe string DataDiodeProtocol
        {
            get
            {
                // Same offset-120 read as the error report, copied into a new managed string.
                var __result__ = new string(NativeStrings.GetChars((eka.types.ei*)((nint)m_holder.GetValue() + (nint)120)));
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
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KicsConnector.KicsWrongCertificateServerReport;
            if (other == null)
            {
                return false;
            }
            bool __result__;
            // Requires the same type, equal inherited fields and an equal protocol string, in that
            // order.
            if (base.Equals(other) && this.DataDiodeProtocol == other.DataDiodeProtocol)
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

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KicsConnector
{
    /// <summary>
    /// Подключение к Kics перешло в `WrongCertificateAgent`.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 91276703)]
    public class KicsWrongCertificateAgentReport:
        NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KicsConnector.KicsConnectionReport,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Typed pointer to the native KicsWrongCertificateAgentReport, the only Kics report here
        /// with a field beyond the protocol string.
        /// </summary>
        internal unsafe global::product.subsystem.reporting.kics_connector.KicsWrongCertificateAgentReport* v() => ((global::product.subsystem.reporting.kics_connector.KicsWrongCertificateAgentReport*)m_holder.GetValue());

        
        public unsafe string DataDiodeProtocol
        {
            get
            {
                var __result__ = new string(NativeStrings.GetChars((eka.types.ei*)((nint)m_holder.GetValue() + (nint)120)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __result__;
            }
        }
        
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.Product.Reports.KicsConnector.Reason Reason
        {
            get
            {
                // Reads a 4-byte int at offset 152 and casts it to Reason; C# enum casts accept
                // any int, so a native value with no named member comes back as a bare number
                // rather than failing.
                var __result__ = (*(int*)((nint)m_holder.GetValue() + (nint)152));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (global::NorveVia.Platform.NativeInterop.Eka.Product.Reports.KicsConnector.Reason)__result__;
            }
            // Writes the enum's int value into the native block in place, so the next get, and
            // anything else reading that memory, sees the change.
            set
            {
                (*(int*)((nint)m_holder.GetValue() + (nint)152)) = (int)value;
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
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KicsConnector.KicsWrongCertificateAgentReport;
            if (other == null)
            {
                return false;
            }
            bool __result__;
            // Checks base fields, then the protocol string, then the reason; any mismatch stops
            // the chain before later fields are read.
            if (base.Equals(other) && this.DataDiodeProtocol == other.DataDiodeProtocol && this.Reason == other.Reason)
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

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KicsConnector
{
    /// <summary>
    /// Подключение к Kics перешло в `SuccessfullyConnected`.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1799361114)]
    public class KicsSuccessfullyConnectedReport:
        NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KicsConnector.KicsConnectionReport,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Typed pointer to the native KicsSuccessfullyConnectedReport, laid out like the other
        /// protocol-carrying reports as far as these properties read it.
        /// </summary>
        internal unsafe global::product.subsystem.reporting.kics_connector.KicsSuccessfullyConnectedReport* v() => ((global::product.subsystem.reporting.kics_connector.KicsSuccessfullyConnectedReport*)m_holder.GetValue());

        
        public unsafe string DataDiodeProtocol
        {
            get
            {
                // Protocol string at offset 120, copied out the same way as in the other derived
                // Kics reports.
                var __result__ = new string(NativeStrings.GetChars((eka.types.ei*)((nint)m_holder.GetValue() + (nint)120)));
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
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KicsConnector.KicsSuccessfullyConnectedReport;
            if (other == null)
            {
                return false;
            }
            bool __result__;
            // Same rule as the other protocol-carrying reports: same type, equal inherited fields,
            // equal DataDiodeProtocol.
            if (base.Equals(other) && this.DataDiodeProtocol == other.DataDiodeProtocol)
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
