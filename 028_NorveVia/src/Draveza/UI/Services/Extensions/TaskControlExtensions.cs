using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;

namespace NorveVia.Kis.UI.Services.Extensions
{
	/// <summary>
	/// The administrator's policy on which tasks the user may see: group tasks by
	/// AllowGroupTasksDisplay, local ones by AllowLocalTasks.
	/// </summary>
	public static class TaskControlExtensions
	{
		public static bool IsTaskAllowedByPolicy(this TaskControl taskControl, bool isGroupTask)
			=> isGroupTask ? taskControl.AllowGroupTasksDisplay.Value : taskControl.AllowLocalTasks.Value;
	}
}
