/*
 * Adapts the shared TFU state logic to chat by building a chat-specific state machine and exposing
 * it as the StateMachine the base class uses.
 */
using NorveVia.Kis.UI.Agreements.Tfu.Common.Services;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kis.UI.Agreements.Tfu.Chat.Services;

public sealed class ChatTfuStateLogic : BaseTfuStateLogic
{
	private readonly ChatTfuStateMachine _chatTfuStateMachine;
	public ChatTfuStateLogic(
		ITfuStateObserver tfuStateObserver,
		ISilentUpdateService tfuService,
		Func<ITfuStateObserver, ChatTfuStateMachine> stateMachine
		) : base(tfuStateObserver, tfuService)
	{
		// The factory receives this logic object as its observer, so the machine reports to it
		// rather than directly to tfuStateObserver; the result is null-guarded.
		_chatTfuStateMachine = stateMachine(this)
			.EnsureArgumentIsNotNull();
	}

	protected override BaseTfuStateMachine StateMachine => _chatTfuStateMachine;
}
