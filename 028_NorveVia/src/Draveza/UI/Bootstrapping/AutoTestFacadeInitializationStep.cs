/*
 * Bootstrapping step that can load an automated-test facade from an assembly next to the executing
 * one and hand it the container. The assembly and class names come from ProductEnvironment. If
 * either is null or empty, the step only traces and clears the balloon history, then stops.
 * Otherwise it loads the assembly, finds the type, and calls the type's static Load2 by
 * reflection. Load2 receives a wrapper around the container, a screenshot folder, a fixed product
 * name string and a product flag.
 */
using System;
using System.Reflection;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.AutoTests;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Balloons.AutoTests;

namespace NorveVia.Kis.UI.Bootstrapping
{
    public sealed class AutoTestFacadeInitializationStep : BaseInitializationStep
    {
        protected override void Execute(IUnityContainer container)
        {
            string assemblyName;
            string className;

            // Both names must be non-empty. For example, an assembly name with an empty class name
            // still takes the skip path.
            if (!TryGetAssemblyAndClassName(container, out assemblyName, out className))
            {
                Tracer.TraceInformation($"Load AutoTest skipped. {nameof(assemblyName)}='{assemblyName}' {nameof(className)}='{className}'");
                // Collected balloons are dropped only on this skip path. The facade path leaves
                // them in place.
                container.Resolve<IBalloonHistory>().ClearCollectedBalloons();
                return;
            }

            // The facade receives this wrapper rather than the raw container.
            var autoTestsContainer = new AutoTestsContainer(container);

            var productEnvironment = container.Resolve<ProductEnvironment>();

            var captureScreenShots = productEnvironment.AutotestFacadeCaptureScreenShots;
            var screenShotsFolder = productEnvironment.AutotestFacadeScreenShotsFolder;

            Tracer.TraceInformation($"Load AutoTest Facade {nameof(className)}='{className}' {nameof(assemblyName)}='{assemblyName}' {nameof(captureScreenShots)}={captureScreenShots} {nameof(screenShotsFolder)}='{screenShotsFolder}'.");

            var loadedAssembly = Assembly.GetExecutingAssembly().LoadAdjacentAssembly(assemblyName);
            var facade = loadedAssembly;
            // facade is the same reference as loadedAssembly. The guard stops the step before
            // GetType is called on a null assembly.
            Guard.IsNotNull(facade, $"Could not load automation facade assembly {assemblyName}");

            // Assembly.GetType(string) matches the namespace-qualified type name, so className
            // must be given in that form.
            var facadeType = loadedAssembly.GetType(className);
            Guard.IsNotNull(facadeType, $"Could not load type {className} from automation facade");

            // The facade type must expose a public static Load2 that takes these four arguments in
            // this order. An empty folder string is passed when screenshots are off, and the last
            // flag is true only for Quavaria.
            InvokeStaticMethod(facadeType, "Load2", autoTestsContainer,
                captureScreenShots ? screenShotsFolder : string.Empty, "Draveza",
                container.Resolve<ProductType>() == ProductType.Quavaria);
        }

        /// <summary>
        /// Reads both names from ProductEnvironment. They are assigned even when the method returns
        /// false, so the skip trace can print whatever was configured.
        /// </summary>
        private static bool TryGetAssemblyAndClassName(IUnityContainer container, out string assemblyName, out string className)
        {
            var productEnvironment = container.Resolve<ProductEnvironment>();
            assemblyName = productEnvironment.AutotestFacadeAssembly;
            className = productEnvironment.AutotestFacadeClassName;
            return !string.IsNullOrEmpty(assemblyName) && !string.IsNullOrEmpty(className);
        }

        private static void InvokeStaticMethod(Type type, string name, params object[] parameters)
        {
            // Type.GetMethod(string) finds only public members and throws AmbiguousMatchException
            // when several overloads share the name.
            var method = type.GetMethod(name);
            Guard.IsNotNull(method, "invoked method is null");
            // A null target works only for a static method. Exceptions thrown inside Load2 arrive
            // wrapped in TargetInvocationException.
            method.Invoke(null, parameters);
        }

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Bootstrapping", nameof(AutoTestFacadeInitializationStep), null);
    }
}
