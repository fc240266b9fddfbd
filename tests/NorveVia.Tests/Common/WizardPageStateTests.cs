using System;
using NorveVia.UI.Common.Wizards.ViewModel;
using Xunit;

namespace NorveVia.Tests.Common
{
    /// <summary>
    /// 001's wizard page state: the first transition whose guard passes is taken, a transition
    /// without a destination ends the wizard (and then hides Cancel unless Cancel ends it too),
    /// and the page's exit handler can veto leaving.
    /// </summary>
    public class WizardPageStateTests
    {
        [Fact]
        public void TheFirstPassingTransitionIsTakenAndAnEndingNextHidesCancel()
        {
            var allowSkip = false;
            var state = new PageState("Welcome", PageStateAction.Empty)
                .AddTransition(new PageTransition { TransitionEvent = PageTransitionEvent.MoveNext, Destination = "Skip", Guard = () => allowSkip })
                .AddTransition(new PageTransition { TransitionEvent = PageTransitionEvent.MoveNext, Destination = "Details" });

            Assert.Equal("Details", state.GetFirstAvailableTransition(PageTransitionEvent.MoveNext).Destination);
            allowSkip = true;
            Assert.Equal("Skip", state.GetFirstAvailableTransition(PageTransitionEvent.MoveNext).Destination);
            Assert.False(state.TransitionExists(PageTransitionEvent.MoveBack));
            Assert.Throws<InvalidOperationException>(() => state.GetFirstAvailableTransition(PageTransitionEvent.MoveBack));
            Assert.True(state.IsCancelButtonVisible);

            var last = new PageState("Done", PageStateAction.Empty)
                .AddTransition(new PageTransition { TransitionEvent = PageTransitionEvent.MoveNext });
            Assert.True(last.TerminateTransitionExists(PageTransitionEvent.MoveNext));
            Assert.False(last.TransitionExists(PageTransitionEvent.MoveNext));
            Assert.False(last.IsCancelButtonVisible);

            last.AddTransition(new PageTransition { TransitionEvent = PageTransitionEvent.Cancel });
            Assert.True(last.IsCancelButtonVisible);
            Assert.False(last.HideCancelButton().IsCancelButtonVisible);
        }

        [Fact]
        public void TheExitHandlerCanVetoLeavingForOneEvent()
        {
            var entered = 0;
            var action = new PageStateAction(() => entered++,
                (sender, e) => e.Cancel = e.PageTransitionEvent == PageTransitionEvent.Cancel);

            action.OnEnterPageState();
            Assert.Equal(1, entered);
            Assert.True(action.CanExit(PageTransitionEvent.MoveNext));
            Assert.False(action.CanExit(PageTransitionEvent.Cancel));
            Assert.True(PageStateAction.Empty.CanExit(PageTransitionEvent.Cancel));
        }
    }
}
