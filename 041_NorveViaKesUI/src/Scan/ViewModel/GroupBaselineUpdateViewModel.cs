/*
 * Group-task variant of the baseline update view. Start and stop also require the application
 * settings to allow local control of group tasks, and the settings view is disabled. Settings are
 * snapshotted at construction and refreshed on each change while active.
 */
using System;
using NorveVia.Kes.UI.Services.Scan;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kes.UI.Services.Scan.Entities;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using AppSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kes.UI.Scan.ViewModel
{
	public sealed partial class GroupBaselineUpdateViewModel : BaselineUpdateViewModel
	{
		public GroupBaselineUpdateViewModel(BaselineUpdateTask baselineUpdateTask, IViewNavigator viewNavigator, IPlatformSettingsManager settingsManager) : base(baselineUpdateTask, viewNavigator)
		{
			Guard.Assert(baselineUpdateTask.IsGroupTask, "should be IsGroupTask");

			this._applicationSettingsController = settingsManager.ApplicationSettings;
			// An initial snapshot lets CanStart and CanStop be answered before Activate is called.
			this._applicationSettings = this._applicationSettingsController.GetSettings();

			base.IsGroupTask = true;
			base.GroupTaskTitle = baselineUpdateTask.TaskDescription;
		}

		public override void Activate()
		{
			base.Activate();
			// The subscription is paired with the removal in Deactivate. The immediate call picks
			// up settings that changed while the view was inactive.
			this._applicationSettingsController.Changed += this.OnSettingsChanged;
			this.OnSettingsChanged(this, EventArgs.Empty);
		}

		public override void Deactivate()
		{
			// Unsubscribing keeps the controller from invoking this view after it is deactivated.
			this._applicationSettingsController.Changed -= this.OnSettingsChanged;
			base.Deactivate();
		}

		protected override bool CanStart()
		{
			return base.CanStart() && this.CanLocallyControl();
		}

		protected override bool CanStop()
		{
			return base.CanStop() && this.CanLocallyControl();
		}

		protected override bool CanShowSettings()
		{
			return false;
		}

		private void OnSettingsChanged(object sender, EventArgs e)
		{
			this._applicationSettings = this._applicationSettingsController.GetSettings();
			// The snapshot is replaced before OnTaskStateChanged is called, so anything reading
			// CanLocallyControl during that call sees the new value.
			this.OnTaskStateChanged();
		}

		private bool CanLocallyControl()
		{
			return this._applicationSettings.TaskControl.AllowGroupTasksControl.Value;
		}

		private AppSettings _applicationSettings;
		private readonly ICompatibilityLayerSettings<AppSettings> _applicationSettingsController;
	}
}
