/*
 * Wraps the top-level application Settings record held in native memory. OperatingMode returns a
 * child wrapper over this record's own address and holder. Equals walks 26 settings, among them
 * BackgroundScan, RemovableDrivesScan, PromoSettings, QuarantineStorage, Additional and
 * Compatibility, comparing each with its own Equals. Two Settings are equal only when every one of
 * them matches.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;

#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings {
	[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 490616253)]
	public partial class Settings : EkaStruct, IUnknownStruct {
		/// <summary>
		/// The internal constructors use id 490616253, as in the NativeStructInfo attribute. The
		/// protected ones pass a subclass's id to EkaStruct.
		/// </summary>
		internal Settings(IStructHolder holder) : base(holder, 490616253) { }
		internal unsafe Settings(IStructHolder owner, void* pointer) : base(owner, pointer, 490616253) { }
		protected unsafe Settings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected Settings(IStructHolder holder, uint id) : base(holder, id) { }

		/// <summary>
		/// The returned pointer carries no GC.KeepAlive, so keep this wrapper reachable while using
		/// it.
		/// </summary>
		internal unsafe ksc_settings_compatibility.ApplicationSettings.Settings* AsNativePointer() {
			return (ksc_settings_compatibility.ApplicationSettings.Settings*)this.GetNativeValue();
		}
		public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.OperatingMode OperatingMode {
			get {
				ksc_settings_compatibility.ApplicationSettings.Settings* val = (ksc_settings_compatibility.ApplicationSettings.Settings*)this.GetNativeValue();
				// Each access allocates a new OperatingMode wrapper that starts at this record's
				// address.
				NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.OperatingMode __value = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.OperatingMode(this.m_holder, (void*)val);;
				global::System.GC.KeepAlive(this);
				return __value;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}

			// Any object that is not a Settings, including the group wrappers this record exposes,
			// gives false here.
			var asT = obj as NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;
			if (asT == null) {
				return false;
			}

			// The 26 comparisons run left to right and stop at the first mismatch, so a difference
			// in OperatingMode skips reading the other 25. Whether a comparison is deep depends on
			// that member's Equals.
			bool result = this.OperatingMode.Equals(asT.OperatingMode) && this.SelfDefense.Equals(asT.SelfDefense) && this.Performance.Equals(asT.Performance) && this.Proxy.Equals(asT.Proxy) && this.DebugInformation.Equals(asT.DebugInformation) && this.HsdpStatus.Equals(asT.HsdpStatus) && this.Reports.Equals(asT.Reports) && this.SyslogReports.Equals(asT.SyslogReports) && this.BackupStorage.Equals(asT.BackupStorage) && this.UserInteraction.Equals(asT.UserInteraction) && this.Notifications.Equals(asT.Notifications) && this.Warnings.Equals(asT.Warnings) && this.BasesValidity.Equals(asT.BasesValidity) && this.PasswordProtection.Equals(asT.PasswordProtection) && this.MasterPasswords.Equals(asT.MasterPasswords) && this.Support.Equals(asT.Support) && this.TaskControl.Equals(asT.TaskControl) && this.BackgroundScan.Equals(asT.BackgroundScan) && this.RemovableDrivesScan.Equals(asT.RemovableDrivesScan) && this.PromoSettings.Equals(asT.PromoSettings) && this.LimitNotificationsInChildSession.Equals(asT.LimitNotificationsInChildSession) && this.QuarantineStorage.Equals(asT.QuarantineStorage) && this.Additional.Equals(asT.Additional) && this.Compatibility.Equals(asT.Compatibility) && this.PostponeSleepModeUntilScanIsCompleted.Equals(asT.PostponeSleepModeUntilScanIsCompleted) && this.EnableDeviceGuardCompatibility.Equals(asT.EnableDeviceGuardCompatibility);

			// Keeps both records reachable until every read above has finished.
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);

			return result;
		}
	}
}
