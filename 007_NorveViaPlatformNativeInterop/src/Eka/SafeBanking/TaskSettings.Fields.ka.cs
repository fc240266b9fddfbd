// The fields of the safe-banking task settings that their Equals compare and that their files do not
// declare. The native layout is inferred from those callers, not known: after the field each file reads at
// offset 0 (the Enabled flag, the per-user settings vector), the fields follow in the order Equals names
// them, each flag and enum in an 8-byte slot, texts 32 bytes, vectors 24.
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking
{
    public partial class UserTaskSettings
    {
        /// <summary>A new native record, as the safe-banking settings make a user's entry from.</summary>
        public UserTaskSettings()
        {
        }

        public bool VulnScanEnabled
        {
            get => F.Flag(this, 8);
            set => NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskRecordFields.SetFlag(this, 8, value);
        }
        public bool RootkitCheckerEnabled
        {
            get => F.Flag(this, 16);
            set => NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskRecordFields.SetFlag(this, 16, value);
        }
        public StartAction DefaultAction
        {
            get => (StartAction)F.U32(this, 24);
            set => NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskRecordFields.SetU32(this, 24, (uint)value);
        }
        public BrowserType DefaultBrowser
        {
            get => (BrowserType)F.U32(this, 32);
            set => NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskRecordFields.SetU32(this, 32, (uint)value);
        }

        public unsafe IList<UserUrlSettings> UserUrlList
        {
            get
            {
                var value = new UserUrlSettingsList(new StructHolderFieldReference(m_holder, F.At(this, 40)));
                System.GC.KeepAlive(this);
                return value;
            }
        }

        public string UserId
        {
            get => F.Text(this, 64);
            set => NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskRecordFields.SetText(this, 64, value);
        }
        public bool IsVirtualKeyboardEnabled
        {
            get => F.Flag(this, 96);
            set => NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskRecordFields.SetFlag(this, 96, value);
        }
        public bool IsSafeKeyboardEnabled
        {
            get => F.Flag(this, 104);
            set => NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskRecordFields.SetFlag(this, 104, value);
        }
    }

    public partial class TaskSettings
    {
        public bool UseVulnerabilityScanner => F.Flag(this, 24);
        public bool UseCertificateCheck => F.Flag(this, 32);
        public bool UseVirtualKeyBoard => F.Flag(this, 40);
        public bool UseDnsProtection => F.Flag(this, 48);
        public bool UseCredentialsProtection => F.Flag(this, 56);
        public bool AllowSafeNavigateForPostRequests => F.Flag(this, 64);
        public bool AllowProcessingOfNotModifiedResponse => F.Flag(this, 72);
        public bool AllowProtectionOfRunningBrowsers => F.Flag(this, 80);
        public bool EnableHipsContainer => F.Flag(this, 88);
    }
}
