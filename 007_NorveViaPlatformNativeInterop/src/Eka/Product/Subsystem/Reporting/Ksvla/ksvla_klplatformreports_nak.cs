/*
 * Wraps four native status and license report structures that derive directly from ReportRecord.
 * ViisConnectionStatusReport and SvmConnectionStatusReport share one layout as read here: an
 * int-backed State at offset 88 followed by a string at offset 92. VirtualMachineImageStatusReport
 * and SvmLicenseTypeReport add no fields and compare only inherited state. Every getter reads
 * straight from the native block behind m_holder, and every Equals requires the wrapper type
 * before checking base and own fields.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Ksvla
{
    /// <summary>
    /// Wrapper for the native ViisConnectionStatusReport; Status can be read and written,
    /// ServiceAddress only read.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1255429486)]
    public class ViisConnectionStatusReport:
        NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportRecord,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Casts the m_holder address to the native struct type without copying it.
        /// </summary>
        internal unsafe global::product.subsystem.reporting.ksvla.ViisConnectionStatusReport* v() => ((global::product.subsystem.reporting.ksvla.ViisConnectionStatusReport*)m_holder.GetValue());

        
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.Product.Reports.Ksvla.ViisConnectionStatus.State Status
        {
            get
            {
                // Status is stored as a 4-byte int at offset 88 and cast to the nested State enum;
                // numeric values with no named member pass through unchanged.
                var __result__ = (*(int*)((nint)m_holder.GetValue() + (nint)88));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (global::NorveVia.Platform.NativeInterop.Eka.Product.Reports.Ksvla.ViisConnectionStatus.State)__result__;
            }
            // Writes the enum's int value back into native memory in place rather than into a
            // managed copy.
            set
            {
                (*(int*)((nint)m_holder.GetValue() + (nint)88)) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        
        public unsafe string ServiceAddress
        {
            get
            {
                // The string begins at offset 92, directly after the 4-byte Status at 88 (88 + 4 =
                // 92).
                var __result__ = new string(NativeStrings.GetChars((eka.types.ei*)((nint)m_holder.GetValue() + (nint)92)));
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
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Ksvla.ViisConnectionStatusReport;
            if (other == null)
            {
                return false;
            }
            bool __result__;
            // Status is compared as an int-backed enum before the address strings are copied out
            // of each side's native block and compared by value.
            if (base.Equals(other) && this.Status == other.Status && this.ServiceAddress == other.ServiceAddress)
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

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Ksvla
{
    /// <summary>
    /// Same layout and behavior as ViisConnectionStatusReport, with its own State enum and the
    /// string exposed as Address.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3935243212)]
    public class SvmConnectionStatusReport:
        NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportRecord,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe global::product.subsystem.reporting.ksvla.SvmConnectionStatusReport* v() => ((global::product.subsystem.reporting.ksvla.SvmConnectionStatusReport*)m_holder.GetValue());

        
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.Product.Reports.Ksvla.SvmConnectionStatus.State Status
        {
            get
            {
                // Int at offset 88, cast to SvmConnectionStatus.State; any int value is accepted
                // by the cast.
                var __result__ = (*(int*)((nint)m_holder.GetValue() + (nint)88));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (global::NorveVia.Platform.NativeInterop.Eka.Product.Reports.Ksvla.SvmConnectionStatus.State)__result__;
            }
            set
            {
                (*(int*)((nint)m_holder.GetValue() + (nint)88)) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        
        public unsafe string Address
        {
            get
            {
                // Reads the string at offset 92, after the 4-byte Status, into a new managed
                // string.
                var __result__ = new string(NativeStrings.GetChars((eka.types.ei*)((nint)m_holder.GetValue() + (nint)92)));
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
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Ksvla.SvmConnectionStatusReport;
            if (other == null)
            {
                return false;
            }
            bool __result__;
            // Needs the same type, equal base fields, equal Status and an equal Address string,
            // checked in that order.
            if (base.Equals(other) && this.Status == other.Status && this.Address == other.Address)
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

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Ksvla
{
    /// <summary>
    /// Carries no fields of its own, so equality depends only on the type check and the inherited
    /// ReportRecord state.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2063555430)]
    public class VirtualMachineImageStatusReport:
        NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportRecord,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe global::product.subsystem.reporting.ksvla.VirtualMachineImageStatusReport* v() => ((global::product.subsystem.reporting.ksvla.VirtualMachineImageStatusReport*)m_holder.GetValue());

        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Ksvla.VirtualMachineImageStatusReport;
            if (other == null)
            {
                return false;
            }
            // With no own fields, the result is exactly base.Equals once the type check has
            // passed.
            var __result__ = base.Equals(other);

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __result__;
        }

    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Ksvla
{
    /// <summary>
    /// Like VirtualMachineImageStatusReport, adds no fields beyond the inherited ReportRecord.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2855616206)]
    public class SvmLicenseTypeReport:
        NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportRecord,
        NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe global::product.subsystem.reporting.ksvla.SvmLicenseTypeReport* v() => ((global::product.subsystem.reporting.ksvla.SvmLicenseTypeReport*)m_holder.GetValue());

        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Ksvla.SvmLicenseTypeReport;
            if (other == null)
            {
                return false;
            }
            // Result is base.Equals alone after the type check.
            var __result__ = base.Equals(other);

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __result__;
        }

    }
}
