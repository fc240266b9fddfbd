// The fields of the file anti-virus settings that their Equals compare and their callers read, and those
// of its sleep-mode records and scan objects, written as the mail anti-virus fields (MailAv.Fields.ka.cs):
// each a policy view over its field, the policy types those that hold each enum (ScanAction, ScanMode,
// ScanFilter, HeuristicLevel, DetectBehavior, the scan-object and sleep-mode-app lists) and the callers'
// use of .Value. The native layout is inferred, not known: after the field each file reads at offset 0,
// the fields follow in the order Equals names them, one 8-byte slot each, and the nested records and
// list policies take a block sized from their own inferred fields.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv
{
    public partial class Settings
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue46b58663 ScanAction
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue46b58663(m_holder, (void*)(&native->ScanAction));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea82de388 ScanMode
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea82de388(m_holder, (void*)(&native->ScanMode));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ScanFilterPolicy ScanFilter
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ScanFilterPolicy(m_holder, (void*)(&native->ScanFilter));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue7e7b2eff ScanScope
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue7e7b2eff(m_holder, (void*)(&native->ScanScope));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf UseISwift
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)(&native->UseISwift));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf UseIChecker
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)(&native->UseIChecker));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue250d50cf HeuristicLevel
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue250d50cf(m_holder, (void*)(&native->HeuristicLevel));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue250d50cf HeuristicOnlyLevel
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue250d50cf(m_holder, (void*)(&native->HeuristicOnlyLevel));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf ScanUnchangedObjects
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)(&native->ScanUnchangedObjects));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.CompoundFilesSettings CompoundFilesSettings
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.CompoundFilesSettings(m_holder, (void*)(&native->CompoundFilesSettings));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.SleepMode SleepMode
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.SleepMode(m_holder, (void*)(&native->SleepMode));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyDetectBehavior DetectBehavior
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyDetectBehavior(m_holder, (void*)(&native->DetectBehavior));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf EnableShutdownProtection
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)(&native->EnableShutdownProtection));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf TerminateContainerForUncurableObjects
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)(&native->TerminateContainerForUncurableObjects));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf ExcludeOpenFromContainerTrustedLayer
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)(&native->ExcludeOpenFromContainerTrustedLayer));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }

    public partial class SleepMode
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.SleepModeApps Apps
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.SleepMode*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.SleepModeApps(m_holder, (void*)(&native->Apps));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }

    public partial class SleepModeApps
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicySleepModeAppList Apps
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.SleepModeApps*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicySleepModeAppList(m_holder, (void*)(&native->Apps));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }

    public partial class SleepModeSchedule
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuec7954d84 From
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.SleepModeSchedule*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuec7954d84(m_holder, (void*)(&native->From));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuec7954d84 To
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.SleepModeSchedule*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuec7954d84(m_holder, (void*)(&native->To));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }

    public partial class ScanObject
    {
        /// <summary>
        /// A new native record of this struct.
        /// </summary>
        public ScanObject()
            : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(3031890672U))
        {
        }

        public unsafe ScanObjectType Type
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.ScanObject*)GetNativeValue();
                var value = (ScanObjectType)native->Type;
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                var native = (global::ksc_settings_compatibility.FileAv.ScanObject*)GetNativeValue();
                native->Type = (int)value;
                global::System.GC.KeepAlive(this);
            }
        }

        public unsafe string Path
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.ScanObject*)GetNativeValue();
                string value = new string(Module1.ReadNativeTextChars(&native->Path));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                var native = (global::ksc_settings_compatibility.FileAv.ScanObject*)GetNativeValue();
                Module1.WriteNativeText(&native->Path, value);
                global::System.GC.KeepAlive(this);
            }
        }

        public unsafe bool Recursive
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.ScanObject*)GetNativeValue();
                bool value = native->Recursive != 0;
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                var native = (global::ksc_settings_compatibility.FileAv.ScanObject*)GetNativeValue();
                native->Recursive = value ? (byte)1 : (byte)0;
                global::System.GC.KeepAlive(this);
            }
        }

        public unsafe bool NoEnvExpand
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.ScanObject*)GetNativeValue();
                bool value = native->NoEnvExpand != 0;
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                var native = (global::ksc_settings_compatibility.FileAv.ScanObject*)GetNativeValue();
                native->NoEnvExpand = value ? (byte)1 : (byte)0;
                global::System.GC.KeepAlive(this);
            }
        }

        public unsafe bool FollowSymLinks
        {
            get
            {
                var native = (global::ksc_settings_compatibility.FileAv.ScanObject*)GetNativeValue();
                bool value = native->FollowSymLinks != 0;
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                var native = (global::ksc_settings_compatibility.FileAv.ScanObject*)GetNativeValue();
                native->FollowSymLinks = value ? (byte)1 : (byte)0;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

namespace ksc_settings_compatibility.FileAv
{
    public unsafe partial struct Settings
    {
        internal long Enabled;
        internal long ScanAction;
        internal long ScanMode;
        internal long ScanFilter;
        internal fixed byte ScanScope[32];
        internal long UseISwift;
        internal long UseIChecker;
        internal long HeuristicLevel;
        internal long HeuristicOnlyLevel;
        internal long ScanUnchangedObjects;
        internal fixed byte CompoundFilesSettings[56];
        internal fixed byte SleepMode[64];
        internal long DetectBehavior;
        internal long EnableShutdownProtection;
        internal long TerminateContainerForUncurableObjects;
        internal long ExcludeOpenFromContainerTrustedLayer;
    }
    public unsafe partial struct SleepMode
    {
        internal fixed byte Schedule[24];
        internal fixed byte Apps[40];
    }
    public unsafe partial struct SleepModeApps
    {
        internal long Enabled;
        internal fixed byte Apps[32];
    }
    public unsafe partial struct SleepModeSchedule
    {
        internal long Enabled;
        internal long From;
        internal long To;
    }
    public unsafe partial struct ScanObject
    {
        internal byte Enabled;
        internal int Type;
        internal NativeLayouts.types.NativeTextBuffer Path;
        internal byte Recursive;
        internal byte NoEnvExpand;
        internal byte FollowSymLinks;
    }
}
