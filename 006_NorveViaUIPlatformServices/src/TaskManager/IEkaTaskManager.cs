using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.UI.Platform.Services.TaskManager
{
	/// <summary>
	/// One service for the task manager and its two event subscriptions: the container maps each of
	/// the three interfaces to the single <see cref="EkaTaskManager"/>.
	/// </summary>
	public interface IEkaTaskManager : ITaskManager, ITaskStateEventsSubscription, ITaskConfigurationEventsSubscription
	{
	}
}
