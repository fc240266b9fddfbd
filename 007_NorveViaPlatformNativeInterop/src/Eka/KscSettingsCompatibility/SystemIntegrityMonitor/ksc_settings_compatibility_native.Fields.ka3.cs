// The fields that RegistryMonitoringObject's Equals compares after its key path.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 32, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    public partial class RegistryMonitoringObject
    {
        /// <summary>
        /// A new native record, as the registry monitoring list builds one for a key the user adds.
        /// </summary>
        public RegistryMonitoringObject() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(961931867U)) { }

        public unsafe string ValueName
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool Recursive
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 64);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 64) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe RegistryMonitoringObjectType ObjectType
        {
            get
            {
                var value = (RegistryMonitoringObjectType)(*(uint*)((byte*)GetNativeValue() + 65));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 65) = (uint)value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The registry change kinds that RegistryModificationType's Equals compares: one flag each.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 8, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    public partial class RegistryModificationType
    {
        public unsafe bool KeyMounted
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 8);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 8) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool KeyUnmounted
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 9);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 9) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool KeyRestored
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 10);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 10) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool KeyReplaced
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 11);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 11) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool KeySecurityChanged
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 12);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 12) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool KeyOrValueDeleted
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 13);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 13) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool ValueChanged
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 14);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 14) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The fields that RegistryMonitoringScope's Equals compares after the monitored objects.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 32, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    public partial class RegistryMonitoringScope
    {
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.RegistryMonitoringObject> Excludes
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 32);
                var value = new global::NorveVia.Platform.NativeInterop.Details.RegistryMonitoringObjectList(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.RegistryModificationType ObjectModificationType
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.RegistryModificationType(m_holder, (byte*)GetNativeValue() + 56);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.SimPrincipal> TrustedPrincipals
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 120);
                var value = new global::NorveVia.Platform.NativeInterop.Details.SimPrincipalList(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The fields that FileAndRegistryMonitorRule's Equals compares after Id.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 32, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    public partial class FileAndRegistryMonitorRule
    {
        public unsafe bool Enabled
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 32);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 32) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string Name
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 33)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 33), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe EventSeverity Severity
        {
            get
            {
                EventSeverity value = *(EventSeverity*)((byte*)GetNativeValue() + 65);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(EventSeverity*)((byte*)GetNativeValue() + 65) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool DenyOperations
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 69);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 69) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.FileMonitoringScope FileMonitoringScope
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.FileMonitoringScope(m_holder, (byte*)GetNativeValue() + 70);
                global::System.GC.KeepAlive(this);
                return value;
            }
            // The rule editor hands a scope back (SystemIntegrityMonitor RuleItemViewModel): the value is
            // copied into the embedded record, as the other embedded-struct setters copy theirs.
            set
            {
                var from = value.NativeValue;
                global::Module1.CopyFileMonitoringScope((global::ksc_settings_compatibility.SystemIntegrityMonitor.FileMonitoringScope*)((byte*)GetNativeValue() + 70), (global::ksc_settings_compatibility.SystemIntegrityMonitor.FileMonitoringScope*)from);
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(value);
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.RegistryMonitoringScope RegistryMonitoringScope
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.RegistryMonitoringScope(m_holder, (byte*)GetNativeValue() + 134);
                global::System.GC.KeepAlive(this);
                return value;
            }
            // The rule editor hands a scope back (SystemIntegrityMonitor RuleItemViewModel): the value is
            // copied into the embedded record, as the other embedded-struct setters copy theirs.
            set
            {
                var from = value.NativeValue;
                global::Module1.CopyRegistryMonitoringScope((global::ksc_settings_compatibility.SystemIntegrityMonitor.RegistryMonitoringScope*)((byte*)GetNativeValue() + 134), (global::ksc_settings_compatibility.SystemIntegrityMonitor.RegistryMonitoringScope*)from);
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(value);
            }
        }
    }
}

// The delivery flags that the reporting NotificationSettings' Equals compares.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 8, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public partial class NotificationSettings
    {
        public unsafe uint Priority
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 8);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 8) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool ShowBalloon
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 12);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 12) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool SaveToWindowsEventLog
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 13);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 13) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool SendKsc
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 14);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 14) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool SendSyslog
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 15);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 15) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool SendEmail
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 16);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 16) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool SendTerminalService
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 17);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 17) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool RunProcess
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 18);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 18) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The fields that ComponentNotificationSettings' Equals compares.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 8, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public partial class ComponentNotificationSettings
    {
        public unsafe uint EventId
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 8);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 8) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe uint Severity
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 12);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 12) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.NotificationSettings Notifications
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.NotificationSettings(m_holder, (byte*)GetNativeValue() + 16);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The limit that LimitCheck's Equals compares after Enabled.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 8, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public partial class LimitCheck
    {
        public unsafe uint Limit
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 8);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 8) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The fields that ReportQueueSettings' Equals compares.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 8, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public partial class ReportQueueSettings
    {
        public unsafe uint PushStrategy
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 8);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 8) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe uint StartDelay
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 12);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 12) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The fields that ReportServiceSettings' Equals compares.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 8, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public partial class ReportServiceSettings
    {
        /// <summary>A new native record, as the report settings controller starts from.</summary>
        public ReportServiceSettings() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(3991257049U))
        {
        }

        public unsafe bool EnableNotifications
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 8);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 8) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ComponentNotificationSettings> ComponentNotifications
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 9);
                var value = new global::NorveVia.Platform.NativeInterop.Details.ComponentNotificationSettingsList(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportQueueSettings QueueSettings
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportQueueSettings(m_holder, (byte*)GetNativeValue() + 33);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.LimitCheck SizeLimit
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.LimitCheck(m_holder, (byte*)GetNativeValue() + 97);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.LimitCheck StoreLimit
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.LimitCheck(m_holder, (byte*)GetNativeValue() + 161);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The fields that the test-access Input's Equals compares after its url.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 32, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess
{
    public partial class Input
    {
        public unsafe string Principal
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool UseTime
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 64);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 64) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe uint DayOfWeek
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 65);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 65) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe uint Hour
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 69);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 69) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool UseCategories
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 73);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 73) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Cf.Engines.ContentCategory> ContentCategories
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 74);
                var value = new global::NorveVia.Platform.NativeInterop.Details.ContentCategoryList(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.WebControl.Manageability.FormatCategories> FormatCategories
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 98);
                var value = new global::NorveVia.Platform.NativeInterop.Details.FormatCategoriesList(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The rule name and action that AppliedRule's Equals compares.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 32, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess
{
    public partial class AppliedRule
    {
        public unsafe string RuleName
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe uint Action
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 64);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 64) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}
