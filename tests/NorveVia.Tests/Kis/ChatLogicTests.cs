using System;
using System.Collections.Generic;
using System.Reflection;
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.Chat.Services;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using Xunit;

namespace NorveVia.Tests.Kis
{
    public class ChatLogicTests
    {
        [Fact]
        public void SubLogicsGetTheChatAndAreStoppedWhenReplacedOrTheChatEnds()
        {
            var chat = DispatchProxy.Create<IChat, RecordingProxy>();
            var calls = ((RecordingProxy)(object)chat).Calls;
            var logic = new TestLogic(DispatchProxy.Create<IChatController, RecordingProxy>());
            var first = new TestSubLogic();
            var second = new TestSubLogic();

            logic.BeginChat(chat);
            logic.Start(first);
            logic.Start(second);

            Assert.Same(chat, first.Chat);
            Assert.Same(chat, second.Chat);
            Assert.Equal(1, first.Stops);
            Assert.Equal(0, second.Stops);
            Assert.Equal(new[] { "logic", "sub", "sub" }, calls.ToArray());

            logic.EndChat();

            Assert.Equal(1, second.Stops);
            Assert.Null(logic.LastSignificantMessage);
        }

        private sealed class TestLogic : ChatLogic
        {
            public TestLogic(IChatController chatController) : base(chatController)
            {
            }

            public override ChatScenarioType ChatScenario => ChatScenarioType.Unknown;

            public override string HelpTopicId => "logic";

            public void Start(ISubLogic subLogic) => StartInnerLogic(subLogic);
        }

        private sealed class TestSubLogic : ISubLogic
        {
            public IChat Chat { get; private set; }

            public int Stops { get; private set; }

            public string HelpTopicId => "sub";

            public void Start(IChat chat) => Chat = chat;

            public void Stop() => Stops++;
        }

        /// <summary>
        /// Records the help topics the chat is given; every other member answers its type's default.
        /// </summary>
        public class RecordingProxy : DispatchProxy
        {
            public List<string> Calls { get; } = new List<string>();

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                if (targetMethod.Name == nameof(IChat.RegisterHelpTopicAndReturnCurrent))
                    Calls.Add((string)args[0]);

                return targetMethod.ReturnType.IsValueType && targetMethod.ReturnType != typeof(void)
                    ? Activator.CreateInstance(targetMethod.ReturnType)
                    : null;
            }
        }
    }
}
