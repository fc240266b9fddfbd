extern alias kart;
using System;
using System.Threading.Tasks;
using NorveVia.Platform.UI.Shell.Services.ViewNavigation;
using Xunit;
using KartNavigationLocker = kart::NorveVia.Kart.UI.Services.Balloons.NavigationLockerService;

namespace NorveVia.Tests.Kart
{
    /// <summary>
    /// The shell's navigation locker service, which the main menu's navigation takes, over the locker
    /// that Kart registers (its UiModule needs WPF to load, so the service gets the locker's factory
    /// directly): Kart never blocks navigation.
    /// </summary>
    public class NavigationLockerServiceTests
    {
        [Fact]
        public void TheWaitReturnsAtOnce_OverKartsLocker()
        {
            var service = new NavigationLockerService(() => new KartNavigationLocker());

            var wait = Task.Run(service.IfNavigationDisabledWaitUntilBecomeAvailable);

            Assert.True(wait.Wait(TimeSpan.FromSeconds(5)));
        }
    }
}
