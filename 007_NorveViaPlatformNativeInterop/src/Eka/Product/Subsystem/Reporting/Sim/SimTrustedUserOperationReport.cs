/*
 * Wraps a native report of an operation by a trusted user, with the same set of properties as
 * SimAuditModeOperationReport: rule id and name, file and registry names, process, user, and the
 * new file and key names. Every string is read-only and is copied into a new managed string on
 * access, while User can be replaced by copying another User's native data into the embedded
 * record. Each accessor gets the struct pointer from m_holder and calls GC.KeepAlive once it is
 * done. Equals requires ReportRecord equality and the same ModificationType, then compares the
 * remaining fields, including ObjectType, in a fixed order and returns false at the first
 * difference.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
#pragma warning disable IDE1006, CA1051
    [NativeStructInfo(Id = 0x1623A84A)]
    public unsafe partial class SimTrustedUserOperationReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Returns the holder's memory as this class's native struct; the properties cast it again
        /// themselves instead of calling this.
        /// </summary>
        internal product.subsystem.reporting.sim.SimTrustedUserOperationReport* v()
        {
            return (product.subsystem.reporting.sim.SimTrustedUserOperationReport*)m_holder.GetValue();
        }

        /// <summary>
        /// Each read allocates a new string from NativeConvert.GetChars; callers that need the
        /// value several times should keep the result.
        /// </summary>
        public string RuleId
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimTrustedUserOperationReport* ths = (product.subsystem.reporting.sim.SimTrustedUserOperationReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_RuleId));GC.KeepAlive(this);return __ret;}
            }
        }

        public string RuleName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimTrustedUserOperationReport* ths = (product.subsystem.reporting.sim.SimTrustedUserOperationReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_RuleName));GC.KeepAlive(this);return __ret;}
            }
        }

        public string FileName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimTrustedUserOperationReport* ths = (product.subsystem.reporting.sim.SimTrustedUserOperationReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_FileName));GC.KeepAlive(this);return __ret;}
            }
        }

        public string RegistryKeyName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimTrustedUserOperationReport* ths = (product.subsystem.reporting.sim.SimTrustedUserOperationReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_RegistryKeyName));GC.KeepAlive(this);return __ret;}
            }
        }

        public string RegistryValueName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimTrustedUserOperationReport* ths = (product.subsystem.reporting.sim.SimTrustedUserOperationReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_RegistryValueName));GC.KeepAlive(this);return __ret;}
            }
        }

        public string ProcessName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimTrustedUserOperationReport* ths = (product.subsystem.reporting.sim.SimTrustedUserOperationReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_ProcessName));GC.KeepAlive(this);return __ret;}
            }
        }

        /// <summary>
        /// Works on the user record embedded in this report; the getter wraps it together with this
        /// report's holder.
        /// </summary>
        public User User
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimTrustedUserOperationReport* ths = (product.subsystem.reporting.sim.SimTrustedUserOperationReport*)m_holder.GetValue();
                {var __ret=new User(m_holder,&ths->m_User);GC.KeepAlive(this);return __ret;}
            }
#pragma warning disable IDE0051
            // AssignString copies the source record into m_User, and m_Count is copied as a
            // separate step afterwards; KeepAlive on value keeps the source wrapper reachable
            // until its pointer has been read.
            set
            {
                product.subsystem.reporting.sim.SimTrustedUserOperationReport* ths = (product.subsystem.reporting.sim.SimTrustedUserOperationReport*)m_holder.GetValue();
                // Reading value.m_holder throws NullReferenceException for a null value before any
                // native field is written.
                product.subsystem.reporting.User* _value = (product.subsystem.reporting.User*)value.m_holder.GetValue();
                {NativeConvert.AssignString(&ths->m_User,_value);ths->m_User.m_Count=_value->m_Count;}
                {GC.KeepAlive(this);GC.KeepAlive(value);}
            }
        }

        /// <summary>
        /// Read-only like the other names; it is compared after User and before NewRegistryKeyName
        /// in Equals.
        /// </summary>
        public string NewFileName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimTrustedUserOperationReport* ths = (product.subsystem.reporting.sim.SimTrustedUserOperationReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_NewFileName));GC.KeepAlive(this);return __ret;}
            }
        }

        public string NewRegistryKeyName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimTrustedUserOperationReport* ths = (product.subsystem.reporting.sim.SimTrustedUserOperationReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_NewRegistryKeyName));GC.KeepAlive(this);return __ret;}
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SimTrustedUserOperationReport other = obj as SimTrustedUserOperationReport;
            if (other == null)
            {
                return false;
            }
            bool __ret = false;
            // Base data and ModificationType are checked first, and each later string is fetched
            // from other only after every earlier check has passed.
            if (base.Equals((object)other) && this.ModificationType == other.ModificationType)
            {
                string RuleId = other.RuleId;
                if (this.RuleId == RuleId && this.RuleName == other.RuleName && this.FileName == other.FileName && this.ObjectType == other.ObjectType)
                {
                    string RegistryKeyName = other.RegistryKeyName;
                    if (this.RegistryKeyName == RegistryKeyName)
                    {
                        string RegistryValueName = other.RegistryValueName;
                        if (this.RegistryValueName == RegistryValueName)
                        {
                            string ProcessName = other.ProcessName;
                            if (this.ProcessName == ProcessName)
                            {
                                // Two new User wrappers are built, one over each report's embedded
                                // record, and compared with User.Equals.
                                User User = this.User;
                                User User2 = other.User;
                                if (User.Equals(User2))
                                {
                                    string NewFileName = other.NewFileName;
                                    if (this.NewFileName == NewFileName)
                                    {
                                        string NewRegistryKeyName = other.NewRegistryKeyName;
                                        if (this.NewRegistryKeyName == NewRegistryKeyName)
                                        {
                                            __ret = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            {GC.KeepAlive(this);GC.KeepAlive(obj);}
            return __ret;
        }
    }
#pragma warning restore IDE1006, CA1051
}
