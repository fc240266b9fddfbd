/*
 * Exposes a native device-change report as a managed class with a DeviceType enum, which can be
 * read and written, and a read-only DeviceName string, both taken straight from the native struct
 * behind m_holder. Equals requires ReportRecord equality, the same DeviceType and the same
 * DeviceName.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.DeviceMonitor;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
#pragma warning disable IDE1006, CA1051
    [NativeStructInfo(Id = 0x396791FA)]
    public unsafe partial class SimDeviceChangedReport : ReportRecord, IUnknownStruct
    {
        internal product.subsystem.reporting.sim.SimDeviceChangedReport* v()
        {
            return (product.subsystem.reporting.sim.SimDeviceChangedReport*)m_holder.GetValue();
        }

        /// <summary>
        /// Stored natively as an int; the setter writes (int)value and the getter casts back
        /// without validation, so numbers outside the defined members pass through in both
        /// directions.
        /// </summary>
        public DeviceType DeviceType
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimDeviceChangedReport* ths = (product.subsystem.reporting.sim.SimDeviceChangedReport*)m_holder.GetValue();
                {var __ret=(DeviceType)ths->m_DeviceType;GC.KeepAlive(this);return __ret;}
            }
#pragma warning disable IDE0051
            set
            {
                product.subsystem.reporting.sim.SimDeviceChangedReport* ths = (product.subsystem.reporting.sim.SimDeviceChangedReport*)m_holder.GetValue();
                {ths->m_DeviceType=(int)value;}
                {GC.KeepAlive(this);}
            }
        }

        public string DeviceName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimDeviceChangedReport* ths = (product.subsystem.reporting.sim.SimDeviceChangedReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_DeviceName));GC.KeepAlive(this);return __ret;}
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SimDeviceChangedReport other = obj as SimDeviceChangedReport;
            if (other == null)
            {
                return false;
            }
            bool __ret = false;
            // DeviceType is compared before DeviceName, so a type mismatch returns false without
            // building either name string.
            if (base.Equals((object)other) && this.DeviceType == other.DeviceType)
            {
                string DeviceName = other.DeviceName;
                if (this.DeviceName == DeviceName)
                {
                    __ret = true;
                }
            }
            {GC.KeepAlive(this);GC.KeepAlive(obj);}
            return __ret;
        }
    }
#pragma warning restore IDE1006, CA1051
}
