/*
 * Wraps a native audit-mode operation report: string properties copy rule, file, registry, process
 * and new-name text out of the native struct, and User exposes the embedded user record, which can
 * also be overwritten from another User. As elsewhere, each accessor takes the struct pointer from
 * m_holder, uses one field and then calls GC.KeepAlive so the wrapper outlives that pointer.
 * Equals requires ReportRecord equality and the same ModificationType, then compares rule id and
 * name, file name, ObjectType, registry key and value, process, user and the two new names in that
 * order, returning false at the first difference.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
#pragma warning disable IDE1006, CA1051
    [NativeStructInfo(Id = 0x28EE765A)]
    public unsafe partial class SimAuditModeOperationReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Typed view of the holder's native memory; every accessor below performs the same cast
        /// for itself.
        /// </summary>
        internal product.subsystem.reporting.sim.SimAuditModeOperationReport* v()
        {
            return (product.subsystem.reporting.sim.SimAuditModeOperationReport*)m_holder.GetValue();
        }

        /// <summary>
        /// This and the other string properties are read-only here and allocate a new string per
        /// call, so reading them repeatedly copies the native text each time.
        /// </summary>
        public string RuleId
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimAuditModeOperationReport* ths = (product.subsystem.reporting.sim.SimAuditModeOperationReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_RuleId));GC.KeepAlive(this);return __ret;}
            }
        }

        public string RuleName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimAuditModeOperationReport* ths = (product.subsystem.reporting.sim.SimAuditModeOperationReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_RuleName));GC.KeepAlive(this);return __ret;}
            }
        }

        public string FileName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimAuditModeOperationReport* ths = (product.subsystem.reporting.sim.SimAuditModeOperationReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_FileName));GC.KeepAlive(this);return __ret;}
            }
        }

        public string RegistryKeyName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimAuditModeOperationReport* ths = (product.subsystem.reporting.sim.SimAuditModeOperationReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_RegistryKeyName));GC.KeepAlive(this);return __ret;}
            }
        }

        public string RegistryValueName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimAuditModeOperationReport* ths = (product.subsystem.reporting.sim.SimAuditModeOperationReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_RegistryValueName));GC.KeepAlive(this);return __ret;}
            }
        }

        public string ProcessName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimAuditModeOperationReport* ths = (product.subsystem.reporting.sim.SimAuditModeOperationReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_ProcessName));GC.KeepAlive(this);return __ret;}
            }
        }

        /// <summary>
        /// Gives access to the user record embedded in this report rather than to a separate native
        /// allocation.
        /// </summary>
        public User User
        {
#pragma warning disable IDE0051
            get
            {
                // Passes this report's own holder and the address of its m_User field to the User
                // constructor; no user text is read at this point.
                product.subsystem.reporting.sim.SimAuditModeOperationReport* ths = (product.subsystem.reporting.sim.SimAuditModeOperationReport*)m_holder.GetValue();
                {var __ret=new User(m_holder,&ths->m_User);GC.KeepAlive(this);return __ret;}
            }
#pragma warning disable IDE0051
            // Copies the source user into m_User with NativeConvert.AssignString and then copies
            // m_Count as a separate assignment; GC.KeepAlive(value) keeps the source wrapper
            // reachable until its native memory has been read.
            set
            {
                product.subsystem.reporting.sim.SimAuditModeOperationReport* ths = (product.subsystem.reporting.sim.SimAuditModeOperationReport*)m_holder.GetValue();
                // value.m_holder is dereferenced before anything is written, so a null value
                // throws NullReferenceException and leaves m_User unchanged.
                product.subsystem.reporting.User* _value = (product.subsystem.reporting.User*)value.m_holder.GetValue();
                {NativeConvert.AssignString(&ths->m_User,_value);ths->m_User.m_Count=_value->m_Count;}
                {GC.KeepAlive(this);GC.KeepAlive(value);}
            }
        }

        public string NewFileName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimAuditModeOperationReport* ths = (product.subsystem.reporting.sim.SimAuditModeOperationReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_NewFileName));GC.KeepAlive(this);return __ret;}
            }
        }

        public string NewRegistryKeyName
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimAuditModeOperationReport* ths = (product.subsystem.reporting.sim.SimAuditModeOperationReport*)m_holder.GetValue();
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
            SimAuditModeOperationReport other = obj as SimAuditModeOperationReport;
            if (other == null)
            {
                return false;
            }
            bool __ret = false;
            // ModificationType and ObjectType are compared along with the properties shown here;
            // removing either check would let reports that differ only in those values compare
            // equal.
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
                                // Both sides build new User wrappers over their own embedded
                                // records, and User.Equals decides whether they match.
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
