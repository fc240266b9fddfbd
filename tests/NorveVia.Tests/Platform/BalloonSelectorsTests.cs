using System;
using NorveVia.UI.Core.Balloons;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Balloons;
using Xunit;

namespace NorveVia.Tests.Platform
{
    /// <summary>
    /// Balloon selection: a task balloon view is preferred over a product-state view, and the
    /// balloons mode picks the toast or the window controller; any other mode is refused.
    /// </summary>
    public class BalloonSelectorsTests
    {
        private sealed class Mapping : IBalloonViewMapping
        {
            private readonly Option<Type> _task;
            private readonly Option<Type> _productState;

            public Mapping(Option<Type> task, Option<Type> productState) => (_task, _productState) = (task, productState);

            public Option<Type> TrySelectTaskBalloonView(BalloonNotification notification) => _task;

            public Option<Type> TrySelectProductStateView(BalloonNotification notification) => _productState;
        }

        private sealed class Mode : IBalloonsModeProvider
        {
            public Mode(BalloonsMode mode) => BalloonsMode = mode;

            public BalloonsMode BalloonsMode { get; }
        }

        private sealed class Built : Exception
        {
            public Built(string controller) : base(controller)
            {
            }
        }

        [Fact]
        public void ATaskViewComesBeforeTheProductStateView()
        {
            var productState = Option.Some(typeof(int));

            Assert.Equal(typeof(string), new BalloonTypeSelector(new Mapping(Option.Some(typeof(string)), productState)).TrySelectView(null).Value);
            Assert.Equal(typeof(int), new BalloonTypeSelector(new Mapping(Option.None<Type>(), productState)).TrySelectView(null).Value);
        }

        [Theory]
        [InlineData(BalloonsMode.ShowBalloonsAsToasts, "toast")]
        [InlineData(BalloonsMode.ShowBalloonsAsWindows, "window")]
        public void TheModePicksTheController(BalloonsMode mode, string expected)
        {
            var selector = new NotificationControllerSelector(new Mode(mode), () => throw new Built("window"), () => throw new Built("toast"));

            Assert.Equal(expected, Assert.Throws<Built>(() => selector.ShowNotification(null)).Message);
        }

        [Fact]
        public void AnotherModeIsRefusedWithoutBuildingAController()
        {
            var selector = new NotificationControllerSelector(new Mode((BalloonsMode)2), () => throw new Built("window"), () => throw new Built("toast"));

            Assert.Throws<UnexpectedValueException>(() => selector.ShowNotification(null));
        }
    }
}
