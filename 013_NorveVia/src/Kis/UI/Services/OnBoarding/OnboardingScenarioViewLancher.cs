/*
 * Startup scenario that shows the onboarding tour without blocking other startup scenarios.
 * NeedToStart asks the lifetime service whether the tour is available. StartScenarioImpl claims
 * the tour atomically before navigating to it, and returns null instead of a task when the claim
 * fails.
 */
using System.Threading.Tasks;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.StartActions;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services.OnBoarding;

namespace NorveVia.Kis.UI.Services.OnBoarding
{
   internal class OnboardingScenarioViewLancher : BaseStartupScenarioLauncher, IOnboardingScenarioViewLauncher
   {
      public override bool IsBlockingScenario { get; } = false;

      public OnboardingScenarioViewLancher(ShellNavigationController shellNavigationController, 
                                           IOnboardingLifetime onboardingLifetime)
      {
         shellNavigationController.ArgumentIsNotNull(nameof(shellNavigationController));
         onboardingLifetime.ArgumentIsNotNull(nameof(onboardingLifetime));

         _shellNavigationController = shellNavigationController;
         _onboardingLifetime = onboardingLifetime;
      }

      public override bool NeedToStart => _onboardingLifetime.IsOnboardingAvailable();

      protected override Task StartScenarioImpl()
      {
         // TryBeginOnboardingScenario checks availability again, so a tour begun elsewhere after
         // NeedToStart yields null here.
         return _onboardingLifetime.TryBeginOnboardingScenario() ? _shellNavigationController.ShowOnboardingTour() : null;
      }

      readonly ShellNavigationController _shellNavigationController;
      readonly IOnboardingLifetime _onboardingLifetime;
   }
}
