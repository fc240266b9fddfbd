using System.Threading;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Chat.Services;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Chat.Common
{
	/// <summary>
	/// Base of the chat logics: holds the chat between BeginChat and EndChat, starts the logic's
	/// messaging task and its inner sub logic, and pushes the logic's messages into the chat.
	/// </summary>
	public abstract class ChatLogic : IChatLogic, IHelp
	{
		protected const string BrinenoRegistrationHelpTopic = "BrinenoRegistration";

		private IChat _chat;
		private ISubLogic _innerLogic;
		private CancellationTokenSource _cts;

		protected ChatLogic(IChatController chatController)
		{
			Guard.ArgumentIsNotNull(chatController, nameof(chatController));

			ChatController = chatController;
			Tracer = ComponentTracer.Get("Chat", this);
		}

		public abstract ChatScenarioType ChatScenario { get; }

		public abstract string HelpTopicId { get; }

		public virtual bool IsOem => false;

		public MessageItem LastSignificantMessage => _chat?.LastSignificantMessage;

		protected IChatController ChatController { get; }

		protected ComponentTracer Tracer { get; }

		public void BeginChat(IChat chat)
		{
			Guard.ArgumentIsNotNull(chat, nameof(chat));

			_chat = chat;
			_chat.RegisterHelpTopicAndReturnCurrent(HelpTopicId);
			OnBeginChat();
		}

		public void EndChat()
		{
			_cts?.Cancel();
			StopInnerLogic();
			_chat = null;
		}

		public virtual void OnChatClosing(out bool allowClosing)
		{
			allowClosing = true;
		}

		/// <summary>
		/// Starts the messaging task, if the logic has one.
		/// </summary>
		protected virtual void OnBeginChat()
		{
			_cts = new CancellationTokenSource();
			CreateMessagingTask(_cts)?.Start();
		}

		/// <summary>
		/// The logic's messages, as an unstarted task; null when the logic pushes its messages otherwise.
		/// </summary>
		protected virtual Task CreateMessagingTask(CancellationTokenSource cts) => null;

		protected void PushMessage(MessageItem message)
		{
			Guard.ArgumentIsNotNull(message, nameof(message));

			Tracer.TraceMethodInfo($"{message.GetType()}");
			_chat?.PushMessage(message);
		}

		/// <summary>
		/// Hands the chat on to a sub logic; the one started before is stopped first.
		/// </summary>
		protected void StartInnerLogic(ISubLogic subLogic)
		{
			Guard.ArgumentIsNotNull(subLogic, nameof(subLogic));

			StopInnerLogic();
			_innerLogic = subLogic;
			_chat?.RegisterHelpTopicAndReturnCurrent(subLogic.HelpTopicId);
			subLogic.Start(_chat);
		}

		private void StopInnerLogic()
		{
			_innerLogic?.Stop();
			_innerLogic = null;
		}
	}
}
