using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings;
using Xunit;

namespace NorveVia.Tests.PlatformServices
{
    /// <summary>
    /// How a native request that waits for a decision is answered: deciders run from the most
    /// specific filter on, each may pass ("no deciders") to the next, and the first answer is
    /// what goes back to the core.
    /// </summary>
    public class PragueMessageDecidersTests
    {
        private sealed class Dispatcher : IMessageDispatcher
        {
            public event EventHandler<PragueMessageArgs> MessageReceived;

            public void Send(PragueMessageArgs args) => MessageReceived?.Invoke(this, args);
        }

        private sealed class Request : IUnknownStruct
        {
            public IUnknownStruct DeepCopyStruct() => this;
        }

        private sealed class OtherRequest : IUnknownStruct
        {
            public IUnknownStruct DeepCopyStruct() => this;
        }

        private sealed class Handler : BasePragueMessagesHandler
        {
            public readonly List<string> Calls = new List<string>();

            public Handler(IMessageDispatcher dispatcher) : base(dispatcher) { }

            public void Decide(PragueMessageClass? messageClass, string name) =>
                SetDecider(new MessageFilter(messageClass, PragueMessageIdentifier.ShowMainWindow), () => Calls.Add(name));

            public void Decide<TMessage>(string name, RequestResult result) where TMessage : class, IUnknownStruct =>
                SetDecider(new MessageFilter(PragueMessageClass.AskAction, PragueMessageIdentifier.ShowMainWindow),
                    (Decider<TMessage>)(_ => { Calls.Add(name); return result; }));
        }

        private static PragueMessageArgs NewRequest() =>
            new PragueMessageArgs<IUnknownStruct>(PragueMessageClass.AskAction, PragueMessageIdentifier.ShowMainWindow, true, new Request());

        [Theory]
        [InlineData(RequestResult.NoDeciders, PragueErrorCode.prague_error_handled, 2)]
        [InlineData(RequestResult.Decided, PragueErrorCode.prague_error_handled, 1)]
        [InlineData(RequestResult.Postponed, PragueErrorCode.prague_error_skip_next_handlers, 1)]
        [InlineData(RequestResult.Cancelled, unchecked((PragueErrorCode)0x80000051), 1)]
        public void OnlyNoDecidersPassesTheRequestOn(RequestResult firstAnswer, PragueErrorCode expected, int calls)
        {
            var dispatcher = new Dispatcher();
            var handler = new Handler(dispatcher);
            handler.Decide<Request>("first", firstAnswer);
            handler.Decide(null, "second");
            var request = NewRequest();

            dispatcher.Send(request);

            Assert.Equal(expected, request.ErrorCode);
            Assert.Equal(new[] { "first", "second" }[..calls], handler.Calls);
        }

        [Fact]
        public void ADeciderForAnotherPayloadIsSkipped()
        {
            var dispatcher = new Dispatcher();
            var handler = new Handler(dispatcher);
            handler.Decide<OtherRequest>("other", RequestResult.Decided);
            handler.Decide(null, "any");
            var request = NewRequest();

            dispatcher.Send(request);

            Assert.Equal(new[] { "any" }, handler.Calls);
            Assert.Equal(PragueErrorCode.prague_error_handled, request.ErrorCode);
        }

        [Fact]
        public void TheClassAndIdentifierFilterComesBeforeTheIdentifierAlone()
        {
            var dispatcher = new Dispatcher();
            var handler = new Handler(dispatcher);
            handler.Decide(null, "identifier");
            handler.Decide(PragueMessageClass.AskAction, "class and identifier");

            dispatcher.Send(NewRequest());

            Assert.Equal(new[] { "class and identifier" }, handler.Calls);
        }

        [Fact]
        public void WithoutADeciderTheCoreIsToldToStopAndADecidedRequestIsLeftAlone()
        {
            var dispatcher = new Dispatcher();
            var handler = new Handler(dispatcher);
            var undecided = NewRequest();

            dispatcher.Send(undecided);
            handler.Decide(null, "late");
            var decided = NewRequest();
            decided.ErrorCode = PragueErrorCode.prague_error_handled;
            dispatcher.Send(decided);

            Assert.Equal(PragueErrorCode.prague_error_stop_process, undecided.ErrorCode);
            Assert.Empty(handler.Calls);
        }
    }
}
