using System;
using System.Collections.Generic;
using System.Reflection;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Eka.NativeServices;
using Xunit;

namespace NorveVia.Tests.PlatformUi
{
    /// <summary>
    /// Whether advanced disinfection has started: the native watcher's answer (where the product has
    /// one) or the started event of the native events subscription.
    /// </summary>
    public class ActiveDisinfectionWatcherTests
    {
        [Theory]
        [InlineData(false, false, false)]
        [InlineData(true, false, false)]
        [InlineData(true, true, true)]
        public unsafe void StartedIsTheWatchersAnswerUntilTheStartedEventArrives(bool hasWatcher, bool watcherAnswer, bool startedBefore)
        {
            var events = new AdvancedDisinfectionEventsSubscription(null, null);
            var locator = DispatchProxy.Create<IRemoteServiceLocator, FakeLocator>();
            var services = ((FakeLocator)(object)locator).Services;
            services[typeof(AdvancedDisinfectionEventsSubscription)] = events;
            if (hasWatcher)
            {
                var nativeWatcher = DispatchProxy.Create<IAdvancedDisinfectionWatcher, FakeWatcher>();
                ((FakeWatcher)(object)nativeWatcher).Started = watcherAnswer;
                services[typeof(IAdvancedDisinfectionWatcher)] = nativeWatcher;
            }

            var watcher = new ActiveDisinfectionWatcher(locator);
            var raised = 0;
            watcher.ActiveDisinfectionStarted += (sender, args) => raised++;

            Assert.Equal(startedBefore, watcher.IsActiveDisinfectionStarted);

            Assert.True(((IAdvancedDisinfectionEvents)events).OnAdvancedDisinfectionStarted());

            Assert.True(watcher.IsActiveDisinfectionStarted);
            Assert.Equal(1, raised);
        }

        /// <summary>
        /// Answers IsAvailable and GetInterface from <see cref="Services"/>, by the type argument.
        /// </summary>
        public class FakeLocator : DispatchProxy
        {
            public Dictionary<Type, object> Services { get; } = new Dictionary<Type, object>();

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                var type = targetMethod.IsGenericMethod ? targetMethod.GetGenericArguments()[0] : (Type)args[0];
                if (targetMethod.Name == "IsAvailable")
                    return Services.ContainsKey(type);

                if (targetMethod.Name == "GetInterface" && Services.TryGetValue(type, out var service))
                    return service;

                throw new InvalidOperationException($"{targetMethod.Name}<{type.Name}> is not available.");
            }
        }

        public class FakeWatcher : DispatchProxy
        {
            public bool Started { get; set; }

            protected override object Invoke(MethodInfo targetMethod, object[] args) =>
                targetMethod.Name == nameof(IAdvancedDisinfectionWatcher.IsAdvancedDisinfectionStarted) ? Started : null;
        }
    }
}
