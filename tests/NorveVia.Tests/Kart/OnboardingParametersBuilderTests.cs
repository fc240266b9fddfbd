extern alias kart;
using System;
using System.Collections.Generic;
using kart::NorveVia.Kart.UI.MainWindow.Onboarding;
using kart::NorveVia.Kart.UI.Services.Onboarding;
using Xunit;

namespace NorveVia.Tests.Kart
{
    /// <summary>
    /// The main window's product tour: a new tour records its start, postponement and finish, a
    /// resumed one only its finish; both keep the last advice shown.
    /// </summary>
    public class OnboardingParametersBuilderTests
    {
        private sealed class RecordingProvider : IOnboardingAvailibilityProvider
        {
            public readonly List<OnboardingState> States = new List<OnboardingState>();
            public int LastAdvice = -1;

            public void SetState(OnboardingState state) => States.Add(state);
            public OnboardingState GetState() => States.Count == 0 ? OnboardingState.NotStarted : States[States.Count - 1];
            public int GetLastAdviceNumber() => LastAdvice;
            public void SaveLastAdviceNumber(int adviceNum) => LastAdvice = adviceNum;
        }

        [Fact]
        public void NewTourRecordsEachStep()
        {
            var provider = new RecordingProvider();
            var parameters = new OnboardingParametersBuilder(new Lazy<IOnboardingAvailibilityProvider>(() => provider)).CreateDefaultParameters();

            parameters.OnStartAction();
            parameters.SaveLastAdviceNum(3);
            parameters.OnDelayAction();
            parameters.OnFinishAction();

            Assert.Equal(new[] { OnboardingState.StartedNotFinished, OnboardingState.PostponedUntilProductRestart, OnboardingState.Finished }, provider.States);
            Assert.Equal(3, provider.LastAdvice);
        }

        [Fact]
        public void ResumedTourRecordsOnlyItsFinish()
        {
            var provider = new RecordingProvider();
            var parameters = new OnboardingParametersBuilder(new Lazy<IOnboardingAvailibilityProvider>(() => provider)).CreateContinueOnboardingParameters();

            parameters.OnStartAction();
            parameters.OnDelayAction();
            parameters.SaveLastAdviceNum(5);
            Assert.Empty(provider.States);

            parameters.OnFinishAction();
            Assert.Equal(new[] { OnboardingState.Finished }, provider.States);
            Assert.Equal(5, provider.LastAdvice);
        }
    }
}
