using System;
using System.Collections.Generic;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Interactivity.Internals;
using Xunit;

namespace NorveVia.Tests.UiKit
{
    public class InteractionRequestTests
    {
        private sealed class CountingObject : InteractionObject
        {
            public readonly List<string> Calls = new List<string>();

            protected override void OnInteractionStarted() => Calls.Add("started");

            protected override void OnHandled() => Calls.Add("handled");

            protected override void OnDecided() => Calls.Add("decided");

            protected override void OnInteractionCompleted() => Calls.Add("completed");
        }

        private sealed class GuardedConfirmation : ConfirmationObject
        {
            public bool Allowed;

            public GuardedConfirmation(Action onConfirmed, Action onCancelled)
                : base(onConfirmed, onCancelled)
            {
            }

            protected override bool CanConfirm() => Allowed;
        }

        [Fact]
        public void RaisedInteractionReachesTheViewAndEndsOnceWhenHandled()
        {
            var request = new InteractionRequest<CountingObject>();
            var interaction = new CountingObject();
            InteractionObject shown = null;
            var handledCallbacks = 0;
            var decidedEvents = 0;
            request.Raised += (_, e) => shown = e.InteractionObject;
            interaction.Decided += () => decidedEvents++;

            request.Raise(interaction, () => handledCallbacks++);
            Assert.Same(interaction, shown);
            Assert.True(request.IsRaised);
            Assert.Same(interaction, request.InteractionObject);

            interaction.HandleCommand.Execute(null);
            request.Close();
            interaction.Handle();

            Assert.True(interaction.IsDecided);
            Assert.False(request.IsRaised);
            Assert.Equal(1, handledCallbacks);
            Assert.Equal(1, decidedEvents);
            Assert.Equal(new[] { "started", "handled", "decided", "completed" }, interaction.Calls);
        }

        [Fact]
        public void CloseEndsTheRaisedInteractionAndTheObjectCanBeRaisedAgain()
        {
            var request = new InteractionRequest<CountingObject>();
            var interaction = new CountingObject();

            request.Raise(interaction);
            request.Close();
            Assert.False(request.IsRaised);
            Assert.True(interaction.IsDecided);

            request.Raise(interaction);
            Assert.False(interaction.IsDecided);
            Assert.Throws<InvalidOperationException>(() => new InteractionRequest<CountingObject>().Raise(interaction));
            Assert.Throws<ArgumentNullException>(() => request.Raise(null));
        }

        [Fact]
        public void ConfirmationRunsTheConfirmedOrTheCancelledActions()
        {
            var calls = new List<string>();
            var request = new ConfirmationRequest();

            request.Raise(() => calls.Add("confirmed"), () => calls.Add("cancelled"));
            request.InteractionObject.ConfirmCommand.Execute(null);
            Assert.False(request.IsRaised);

            request.Raise(() => calls.Add("confirmed 2"), () => calls.Add("cancelled 2"));
            request.Close();

            Assert.Equal(new[] { "confirmed", "cancelled 2" }, calls);
        }

        [Fact]
        public void ConfirmationObjectActionsAndCanConfirmApply()
        {
            var calls = new List<string>();
            var confirmation = new GuardedConfirmation(() => calls.Add("object confirmed"), () => calls.Add("object cancelled"));
            var request = new ConfirmationRequest<GuardedConfirmation>();

            request.Raise(confirmation, () => calls.Add("request confirmed"));
            Assert.False(confirmation.ConfirmCommand.CanExecute(null));
            confirmation.Allowed = true;
            Assert.True(confirmation.ConfirmCommand.CanExecute(null));
            confirmation.ConfirmCommand.Execute(null);

            Assert.True(confirmation.IsConfirmed);
            Assert.Equal(new[] { "object confirmed", "request confirmed" }, calls);

            // An action that shows the interaction answers through IsConfirmed and Handle.
            var answered = new ConfirmationObject();
            var outcome = "none";
            new ConfirmationRequest<ConfirmationObject>().Raise(answered, () => outcome = "confirmed", () => outcome = "cancelled");
            answered.IsConfirmed = false;
            new InteractionContext(answered).Handle();
            Assert.Equal("cancelled", outcome);
        }

        [Fact]
        public void HandleAllEndsEveryRaisedInteraction()
        {
            var outcomes = new List<string>();
            var first = new ConfirmationRequest();
            var second = new InteractionRequest<CountingObject>();
            var notRaised = new CountingObject();
            var raised = new CountingObject();

            first.Raise(() => outcomes.Add("confirmed"), () => outcomes.Add("cancelled"));
            second.Raise(raised, () => outcomes.Add("handled"));

            new InteractionObjects().HandleAll();

            Assert.False(first.IsRaised);
            Assert.False(second.IsRaised);
            Assert.True(raised.IsDecided);
            Assert.False(notRaised.IsDecided);
            Assert.Contains("cancelled", outcomes);
            Assert.Contains("handled", outcomes);
            Assert.DoesNotContain("confirmed", outcomes);
        }
    }
}
