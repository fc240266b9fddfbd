/*
 * Presents a native record of a blocked registry change as a managed class: rule id and name,
 * registry key and value names, process name, the user and a new key name, all read from the
 * struct behind m_holder. Only User has a setter, which copies another User's native data into the
 * embedded record. Each accessor calls GC.KeepAlive after its pointer use so the wrapper is not
 * collected mid-access. Equals checks ReportRecord equality, ModificationType, rule id and name,
 * ObjectType, key, value, process, user and new key name in that order, returning false at the
 * first mismatch.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
#pragma warning disable IDE1006, CA1051
    [NativeStructInfo(Id = 0xAC1C9C6)]
    public unsafe partial class SimRegistryChangeBlockedReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Same cast that each accessor repeats inline, exposed for other code in the assembly.
        /// </summary>
        internal product.subsystem.reporting.sim.SimRegistryChangeBlockedReport* v()
        {
            return (product.subsystem.reporting.sim.SimRegistryChangeBlockedReport*)m_holder.GetValue();
        }

        /// <summary>
        /// Copied out as a new string on each call; there is no setter, so the value can be changed
        /// only on the native side.
        /// </summary>
        public string RuleId
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimRegistryChangeBlockedReport* ths = (product.subsystem.reporting.sim.SimRegistryChangeBlockedReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_RuleId));GC.KeepAlive(this);return __ret;}
            }
        }

        public string RuleName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimRegistryChangeBlockedReport* ths = (product.subsystem.reporting.sim.SimRegistryChangeBlockedReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_RuleName));GC.KeepAlive(this);return __ret;}
            }
        }

        public string RegistryKeyName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimRegistryChangeBlockedReport* ths = (product.subsystem.reporting.sim.SimRegistryChangeBlockedReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_RegistryKeyName));GC.KeepAlive(this);return __ret;}
            }
        }

        public string RegistryValueName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimRegistryChangeBlockedReport* ths = (product.subsystem.reporting.sim.SimRegistryChangeBlockedReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_RegistryValueName));GC.KeepAlive(this);return __ret;}
            }
        }

        public string ProcessName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimRegistryChangeBlockedReport* ths = (product.subsystem.reporting.sim.SimRegistryChangeBlockedReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_ProcessName));GC.KeepAlive(this);return __ret;}
            }
        }

        /// <summary>
        /// The getter hands this report's holder and the address of the embedded m_User field to a
        /// new User, so each read creates another wrapper over the same record.
        /// </summary>
        public User User
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimRegistryChangeBlockedReport* ths = (product.subsystem.reporting.sim.SimRegistryChangeBlockedReport*)m_holder.GetValue();
                {var __ret=new User(m_holder,&ths->m_User);GC.KeepAlive(this);return __ret;}
            }
#pragma warning disable IDE0051
            // The source's native pointer is read first, then AssignString fills m_User and
            // m_Count is copied after it; both wrappers are kept alive until both steps have run.
            set
            {
                product.subsystem.reporting.sim.SimRegistryChangeBlockedReport* ths = (product.subsystem.reporting.sim.SimRegistryChangeBlockedReport*)m_holder.GetValue();
                // A null value fails on this dereference, before m_User has been touched.
                product.subsystem.reporting.User* _value = (product.subsystem.reporting.User*)value.m_holder.GetValue();
                {NativeConvert.AssignString(&ths->m_User,_value);ths->m_User.m_Count=_value->m_Count;}
                {GC.KeepAlive(this);GC.KeepAlive(value);}
            }
        }

        public string NewRegistryKeyName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimRegistryChangeBlockedReport* ths = (product.subsystem.reporting.sim.SimRegistryChangeBlockedReport*)m_holder.GetValue();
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
            SimRegistryChangeBlockedReport other = obj as SimRegistryChangeBlockedReport;
            if (other == null)
            {
                return false;
            }
            bool __ret = false;
            // ModificationType and ObjectType take part in equality even though this file declares
            // neither property.
            if (base.Equals((object)other) && this.ModificationType == other.ModificationType)
            {
                string RuleId = other.RuleId;
                if (this.RuleId == RuleId && this.RuleName == other.RuleName && this.ObjectType == other.ObjectType)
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
                                // User equality is decided by User.Equals on two freshly built
                                // wrappers, one over each report's embedded record.
                                User User = this.User;
                                User User2 = other.User;
                                if (User.Equals(User2))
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
            {GC.KeepAlive(this);GC.KeepAlive(obj);}
            return __ret;
        }
    }
#pragma warning restore IDE1006, CA1051
}
