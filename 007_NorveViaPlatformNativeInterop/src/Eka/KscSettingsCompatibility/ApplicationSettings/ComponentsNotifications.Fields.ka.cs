// The per-component severity settings of the notification settings that ComponentsNotifications' Equals
// compares beside SystemAudit, each a SeverityNotifications view over its entry. The layout is inferred, not
// known: after SystemAudit at offset 0, one 80-byte entry each (four 20-byte list policies, as the Solveno
// copy of this record spaces its entries) in the order Equals names them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
    public partial class ComponentsNotifications
    {
        public unsafe SeverityNotifications Ksn
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 80);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications AntiCryptor
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 160);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications BehaviorDetection
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 240);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications ExploitPrevention
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 320);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications AdaptiveAnomaliesControl
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 400);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications Hips
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 480);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications FileMonitoring
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 560);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications WebMonitoring
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 640);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications MailMonitoring
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 720);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications Firewall
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 800);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications NetworkThreatProtection
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 880);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications KeyboardAuthorization
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 960);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications EnterpriseApplicationControl
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 1040);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications DeviceControl
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 1120);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications WebControl
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 1200);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications EndpointSensor
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 1280);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications Updater
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 1360);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications ScanObjects
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 1440);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications IntegrityCheck
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 1520);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications Encryption
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 1600);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications Amsi
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 1680);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications Casb
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 1760);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications Wipe
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 1840);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications AntiBanner
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 1920);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications AntiSpam
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 2000);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications SystemWatcher
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 2080);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications WifiProtection
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 2160);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications SafeBanking
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 2240);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications Dnt
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 2320);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications Af
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 2400);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications PureBackup
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 2480);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications SoftwareCleaner
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 2560);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications Mpm
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 2640);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications MpmUpdate
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 2720);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications HealthMonitoring
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 2800);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications Backup
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 2880);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications AvzScan
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 2960);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications AvzCleanScheduled
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 3040);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications Restore
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 3120);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications Hidden
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 3200);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications Sandbox
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 3280);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications Edr
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 3360);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications EdrKata
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 3440);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications CloudXdr
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 3520);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications KumaAgent
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 3600);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications LogInspector
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 3680);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications Fim
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 3760);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications Sim
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 3840);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications SimOnAccess
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 3920);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications SimOnDemand
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 4000);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications SimCreateSnapshot
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 4080);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications SimResetStatus
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 4160);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications Kics
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 4240);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications Ndr
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 4320);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications PlcInvestigate
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 4400);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications PlcCheck
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 4480);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications Ksvla
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 4560);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications Siem
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 4640);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications KscServerBinding
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 4720);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications SigmaEventsMonitoring
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 4800);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe SeverityNotifications Ravpn
        {
            get
            {
                var value = new SeverityNotifications(m_holder, (byte*)GetNativeValue() + 4880);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
