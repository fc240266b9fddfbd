/*
 * Wraps a native component-notifications settings struct for managed code and exposes each
 * embedded per-component block as a SeverityNotifications view. An instance either is built from a
 * holder alone or views memory at a given pointer that another holder owns, and both ways tag the
 * base with the struct id. The SystemAudit getter hands out wrappers over addresses inside this
 * struct, and its setter passes raw native pointers to Module1.qls. Equals compares the two
 * structs component by component.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
    [NativeStructInfo(Id = 0xa0496ea2)]
    public partial class ComponentsNotifications : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Holder-only path: the base gets the holder and the fixed struct id, the same value the
        /// NativeStructInfo attribute declares.
        /// </summary>
        internal ComponentsNotifications(IStructHolder holder)
            : base(holder, 0xa0496ea2)
        {
        }

        /// <summary>
        /// Wraps memory that already exists at pointer and records owner with it, again with the id
        /// fixed to this struct's.
        /// </summary>
        internal unsafe ComponentsNotifications(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0xa0496ea2)
        {
        }

        /// <summary>
        /// The protected overloads let a derived wrapper pass its own id in place of the fixed one,
        /// by either construction path.
        /// </summary>
        protected unsafe ComponentsNotifications(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ComponentsNotifications(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Returns a typed view of the same address GetNativeValue gives, and the cast makes no
        /// copy, so writes through it change the wrapped struct.
        /// </summary>
        internal unsafe ksc_settings_compatibility.ApplicationSettings.ComponentsNotifications* NativePointer()
        {
            return (ksc_settings_compatibility.ApplicationSettings.ComponentsNotifications*)GetNativeValue();
        }

        public unsafe SeverityNotifications SystemAudit
        {
            get
            {
                ksc_settings_compatibility.ApplicationSettings.ComponentsNotifications* ptr = (ksc_settings_compatibility.ApplicationSettings.ComponentsNotifications*)GetNativeValue();
                // Each get builds a new SeverityNotifications from m_holder and the address of the
                // m_SystemAudit field inside this struct, so two gets give distinct objects that
                // should be compared with Equals.
                SeverityNotifications result = new SeverityNotifications(m_holder, &ptr->m_SystemAudit);
                // Keeps this wrapper reachable until the field address has been taken, so it is
                // not collected while its raw pointer is still in use.
                GC.KeepAlive(this);
                return result;
            }

            set
            {
                // A null value throws here, before anything is written to native memory; only this
                // raw pointer of value goes on to Module1.qls.
                void* nativeValue = value.NativeValue;
                // Module1.qls receives the address of this struct's m_SystemAudit field first and
                // the incoming block's pointer second.
                Module1.qls(&((ksc_settings_compatibility.ApplicationSettings.ComponentsNotifications*)GetNativeValue())->m_SystemAudit, (ksc_settings_compatibility.ApplicationSettings.SeverityNotifications*)nativeValue);
                GC.KeepAlive(this);
                // value is not used after its pointer has been read, so it is kept reachable until
                // Module1.qls has returned.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The bool result is marshalled as a single byte when it crosses to native code.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The as cast also accepts instances of derived classes, and any other type falls
            // through to false.
            ComponentsNotifications component = obj as ComponentsNotifications;
            if (component == null)
            {
                return false;
            }

            bool result;
            // Components are compared in this order, and the && chain stops at the first pair that
            // differs, so later properties are not read; each property read builds fresh wrappers
            // whose own Equals does the comparison.
            if (SystemAudit.Equals(component.SystemAudit) &&
                Ksn.Equals(component.Ksn) &&
                AntiCryptor.Equals(component.AntiCryptor) &&
                BehaviorDetection.Equals(component.BehaviorDetection) &&
                ExploitPrevention.Equals(component.ExploitPrevention) &&
                AdaptiveAnomaliesControl.Equals(component.AdaptiveAnomaliesControl) &&
                Hips.Equals(component.Hips) &&
                FileMonitoring.Equals(component.FileMonitoring) &&
                WebMonitoring.Equals(component.WebMonitoring) &&
                MailMonitoring.Equals(component.MailMonitoring) &&
                Firewall.Equals(component.Firewall) &&
                NetworkThreatProtection.Equals(component.NetworkThreatProtection) &&
                KeyboardAuthorization.Equals(component.KeyboardAuthorization) &&
                EnterpriseApplicationControl.Equals(component.EnterpriseApplicationControl) &&
                DeviceControl.Equals(component.DeviceControl) &&
                WebControl.Equals(component.WebControl) &&
                EndpointSensor.Equals(component.EndpointSensor) &&
                Updater.Equals(component.Updater) &&
                ScanObjects.Equals(component.ScanObjects) &&
                IntegrityCheck.Equals(component.IntegrityCheck) &&
                Encryption.Equals(component.Encryption) &&
                Amsi.Equals(component.Amsi) &&
                Casb.Equals(component.Casb) &&
                Wipe.Equals(component.Wipe) &&
                AntiBanner.Equals(component.AntiBanner) &&
                AntiSpam.Equals(component.AntiSpam) &&
                SystemWatcher.Equals(component.SystemWatcher) &&
                WifiProtection.Equals(component.WifiProtection) &&
                SafeBanking.Equals(component.SafeBanking) &&
                Dnt.Equals(component.Dnt) &&
                Af.Equals(component.Af) &&
                PureBackup.Equals(component.PureBackup) &&
                SoftwareCleaner.Equals(component.SoftwareCleaner) &&
                Mpm.Equals(component.Mpm) &&
                MpmUpdate.Equals(component.MpmUpdate) &&
                HealthMonitoring.Equals(component.HealthMonitoring) &&
                Backup.Equals(component.Backup) &&
                AvzScan.Equals(component.AvzScan) &&
                AvzCleanScheduled.Equals(component.AvzCleanScheduled) &&
                Restore.Equals(component.Restore) &&
                Hidden.Equals(component.Hidden) &&
                Sandbox.Equals(component.Sandbox) &&
                Edr.Equals(component.Edr) &&
                EdrKata.Equals(component.EdrKata) &&
                CloudXdr.Equals(component.CloudXdr) &&
                KumaAgent.Equals(component.KumaAgent) &&
                LogInspector.Equals(component.LogInspector) &&
                Fim.Equals(component.Fim) &&
                Sim.Equals(component.Sim) &&
                SimOnAccess.Equals(component.SimOnAccess) &&
                SimOnDemand.Equals(component.SimOnDemand) &&
                SimCreateSnapshot.Equals(component.SimCreateSnapshot) &&
                SimResetStatus.Equals(component.SimResetStatus) &&
                Kics.Equals(component.Kics) &&
                Ndr.Equals(component.Ndr) &&
                PlcInvestigate.Equals(component.PlcInvestigate) &&
                PlcCheck.Equals(component.PlcCheck) &&
                Ksvla.Equals(component.Ksvla) &&
                Siem.Equals(component.Siem) &&
                KscServerBinding.Equals(component.KscServerBinding) &&
                SigmaEventsMonitoring.Equals(component.SigmaEventsMonitoring) &&
                Ravpn.Equals(component.Ravpn))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Keeps both wrappers reachable until every property read in the chain above has
            // finished with their native memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
