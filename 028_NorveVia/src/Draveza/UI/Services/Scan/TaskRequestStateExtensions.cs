using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Services.Scan
{
	/// <summary>
	/// Tags a task request with who asked for it. The native initiators (the low range of
	/// RequestInitiatorType, up to TaskItself) ride in bits 24 to 30, above the TaskStateFlags bits
	/// and below Cust; the UI's own initiators (1001 and above) are not the native core's and leave
	/// the request as it is.
	/// </summary>
	public static class TaskRequestStateExtensions
	{
		private const int InitiatorShift = 24;
		private const uint NativeInitiatorLimit = 0x7F;

		public static TaskRequestState GetStateWithInitiator(this TaskRequestState state, RequestInitiatorType initiator)
		{
			uint value = (uint)initiator;
			if (value > NativeInitiatorLimit)
			{
				return state;
			}

			return (TaskRequestState)((uint)state | (value << InitiatorShift));
		}
	}
}
