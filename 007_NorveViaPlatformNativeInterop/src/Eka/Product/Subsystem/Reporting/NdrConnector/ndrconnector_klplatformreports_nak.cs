/*
 * Wraps the native NDR connection report family. NdrConnectionReport exposes the server IP address
 * string at offset 88, and four derived reports reuse it. Three of the derived types add nothing
 * and compare only inherited state, while NdrWrongCertificateAgentReport adds an int-backed Reason
 * at offset 120. A derived comparison checks its own type, then ReportRecord state and IpAddress
 * through the base chain, then any own field.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.NdrConnector
{
    /// <summary>
    /// Базовый класс для отчётов о подключении к NDR.
    /// Всегда сообщает об IP-адресе NDR-сервера.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 997785833)]
    public class NdrConnectionReport:
        NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportRecord,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Casts the m_holder address to the native NdrConnectionReport type; subclasses do the
        /// same for their own native types.
        /// </summary>
        internal unsafe global::product.subsystem.reporting.ndr_connector.NdrConnectionReport* v() => ((global::product.subsystem.reporting.ndr_connector.NdrConnectionReport*)m_holder.GetValue());

        
        /// <summary>
        /// Read-only; inherited by every derived NDR report and read at the same offset for all of
        /// them.
        /// </summary>
        public unsafe string IpAddress
        {
            get
            {
                // Copies the eka.types.ei string found at offset 88 into a new managed string, so
                // the value stays fixed even if native memory changes later.
                var __result__ = new string(NativeStrings.GetChars((eka.types.ei*)((nint)m_holder.GetValue() + (nint)88)));
                // Keeps the wrapper reachable until the native read is done, so it is not
                // collected while the m_holder address is in use.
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
            // Anything other than an NdrConnectionReport or a subclass becomes null and compares
            // unequal.
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.NdrConnector.NdrConnectionReport;
            if (other == null)
            {
                return false;
            }
            bool __result__;
            // Inherited ReportRecord state is checked first; IpAddress is only copied and compared
            // by value when that passes.
            if (base.Equals(other) && this.IpAddress == other.IpAddress)
            {
                __result__ = true;
            }
            else
            {
                __result__ = false;
            }

            GC.KeepAlive(this);
            // Keeps the argument alive too, since its native block may have been read through
            // IpAddress.
            GC.KeepAlive(obj);
            return __result__;
        }

    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.NdrConnector
{
    /// <summary>
    /// Подключение к NDR перешло в `NdrServerConnectionError`.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1906121911)]
    public class NdrServerConnectionErrorReport:
        NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.NdrConnector.NdrConnectionReport,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Adds no fields; it differs from the base only in the native type v() returns and the
        /// stricter type check in Equals.
        /// </summary>
        internal unsafe global::product.subsystem.reporting.ndr_connector.NdrServerConnectionErrorReport* v() => ((global::product.subsystem.reporting.ndr_connector.NdrServerConnectionErrorReport*)m_holder.GetValue());

        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.NdrConnector.NdrServerConnectionErrorReport;
            if (other == null)
            {
                return false;
            }
            // Result is the base comparison, covering ReportRecord state and IpAddress, once the
            // type matches.
            var __result__ = base.Equals(other);

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __result__;
        }

    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.NdrConnector
{
    /// <summary>
    /// Подключение к NDR перешло в `NdrWrongCertificateServer`.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1572360677)]
    public class NdrWrongCertificateServerReport:
        NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.NdrConnector.NdrConnectionReport,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// No own fields; distinguishes the wrong-server-certificate state by type alone.
        /// </summary>
        internal unsafe global::product.subsystem.reporting.ndr_connector.NdrWrongCertificateServerReport* v() => ((global::product.subsystem.reporting.ndr_connector.NdrWrongCertificateServerReport*)m_holder.GetValue());

        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.NdrConnector.NdrWrongCertificateServerReport;
            if (other == null)
            {
                return false;
            }
            // The type check above is what separates this from other NDR reports with equal base
            // fields.
            var __result__ = base.Equals(other);

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __result__;
        }

    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.NdrConnector
{
    /// <summary>
    /// Подключение к NDR перешло в `WrongCertificateAgent`.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4177937322)]
    public class NdrWrongCertificateAgentReport:
        NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.NdrConnector.NdrConnectionReport,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Typed pointer to the native NdrWrongCertificateAgentReport, the only NDR report here
        /// with its own field.
        /// </summary>
        internal unsafe global::product.subsystem.reporting.ndr_connector.NdrWrongCertificateAgentReport* v() => ((global::product.subsystem.reporting.ndr_connector.NdrWrongCertificateAgentReport*)m_holder.GetValue());

        
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.Product.Reports.NdrConnector.Reason Reason
        {
            get
            {
                // Reason is a 4-byte int at offset 120. The Kics agent report keeps its protocol
                // string at that offset and its reason at 152; NDR reports have no protocol field.
                var __result__ = (*(int*)((nint)m_holder.GetValue() + (nint)120));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (global::NorveVia.Platform.NativeInterop.Eka.Product.Reports.NdrConnector.Reason)__result__;
            }
            // Writes the int value of the enum directly into native memory; any int-backed value
            // is stored, named or not.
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
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.NdrConnector.NdrWrongCertificateAgentReport;
            if (other == null)
            {
                return false;
            }
            bool __result__;
            // Needs the same type, equal base fields including IpAddress, and an equal Reason.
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

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.NdrConnector
{
    /// <summary>
    /// Подключение к NDR перешло в `SuccessfullyConnected`.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2536936559)]
    public class NdrSuccessfullyConnectedReport:
        NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.NdrConnector.NdrConnectionReport,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Typed pointer to the native NdrSuccessfullyConnectedReport; no fields beyond the base.
        /// </summary>
        internal unsafe global::product.subsystem.reporting.ndr_connector.NdrSuccessfullyConnectedReport* v() => ((global::product.subsystem.reporting.ndr_connector.NdrSuccessfullyConnectedReport*)m_holder.GetValue());

        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.NdrConnector.NdrSuccessfullyConnectedReport;
            if (other == null)
            {
                return false;
            }
            // Equality reduces to the type check plus base.Equals.
            var __result__ = base.Equals(other);

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __result__;
        }

    }
}
