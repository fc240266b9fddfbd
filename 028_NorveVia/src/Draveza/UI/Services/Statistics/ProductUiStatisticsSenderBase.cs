using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Statistics;

namespace NorveVia.Kis.UI.Services.Statistics
{
	/// <summary>
	/// The alert statistics the Kis, Kes and Kart senders share: each answered prompt is sent as one
	/// alert event with its task type, the user's answer and a danger level.
	/// </summary>
	public abstract class ProductUiStatisticsSenderBase
	{
		protected readonly UIStatisticsHandler _statisticsSender;

		protected ProductUiStatisticsSenderBase(UIStatisticsHandler statisticsSender)
		{
			_statisticsSender = Guard.EnsureArgumentIsNotNull(statisticsSender);
		}

		/// <summary>
		/// A cancelable prompt whose nested action is a T: sent under the nested action's task type.
		/// </summary>
		public void ProcessCancelableRequest<T>(CancelableAskAction cancelableAskAction, RequestResult result, uint detectDanger = 0)
			where T : TaskHeader
		{
			Guard.ArgumentIsNotNull(cancelableAskAction);
			T nestedAskAction = Guard.EnsureArgumentIsInstanceOfType<T>(cancelableAskAction.NestedAskAction);
			_statisticsSender.SendAlertEvent(nestedAskAction.TaskType, result, detectDanger, nestedAskAction);
		}

		public void ProcessActiveDetectRequest(CancelableAskAction cancelableAskAction, RequestResult result)
		{
			Guard.ArgumentIsNotNull(cancelableAskAction);
			AskObjectAction askObjectAction = Guard.EnsureArgumentIsInstanceOfType<AskObjectAction>(cancelableAskAction.NestedAskAction);
			_statisticsSender.SendAlertEvent(askObjectAction.TaskType, result, askObjectAction.DetectDanger, askObjectAction);
		}

		public void ProcessHipsRequest(HipsAskObjectAction hipsAskObjectAction, RequestResult result)
		{
			Guard.ArgumentIsNotNull(hipsAskObjectAction);
			_statisticsSender.SendAlertEvent(hipsAskObjectAction.TaskType, result, hipsAskObjectAction.DetectDanger, hipsAskObjectAction);
		}

		public void ProcessCancelableHipsRequest(CancelableAskAction cancelableAskAction, RequestResult result)
		{
			Guard.ArgumentIsNotNull(cancelableAskAction);
			ProcessHipsRequest(Guard.EnsureArgumentIsInstanceOfType<HipsAskObjectAction>(cancelableAskAction.NestedAskAction), result);
		}

		public void ProcessObjectPasswordRequest(AskObjectPassword askObjectPassword, RequestResult result)
		{
			Guard.ArgumentIsNotNull(askObjectPassword);
			_statisticsSender.SendAlertEvent(askObjectPassword.TaskType, result, askObjectPassword.DetectDanger, askObjectPassword);
		}
	}
}
