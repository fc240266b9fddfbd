/*
 * Loads the restore tool's UI. It creates the native services provider and registers it in the
 * container, then sets up localization from the skin folder using the culture reported by that
 * provider's environment. It touches a few types to preload resources, then runs the WPF App on a
 * dedicated WpfThread and blocks until that thread ends. The provider must exist before
 * localization, because the environment is created from it.
 */
using System;
using System.Configuration;
using NorveVia.Platform.NativeInterop;
using NorveVia.Pure.RestoreTool.Bootstrapping;
using NorveVia.Pure.RestoreTool.Environment;
using NorveVia.Pure.RestoreTool.NativeInterop;
using NorveVia.Pure.RestoreTool.Visuals;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Localization;

namespace NorveVia.Pure.RestoreTool
{
    public sealed class RestoreToolLoader : ILoader
    {
        private NativeServicesProvider _nativeServicesProvider;
        private WpfThread _thread;

        public void Load(string skinPath, IUnityContainer container)
        {
            InitializeNativeServicesProvider(container);
            InitializeLocalizationManager(skinPath, container);

            PreloadResources();

            // A second Load on the same loader throws here, but only after native services and
            // localization have been set up again.
            if (_thread != null)
            {
                throw new InvalidOperationException("Already loaded");
            }
            _thread = WpfThread.Create(() => new App(container).Run(), LocalizationManager.FormatCulture.CultureInfo, LocalizationManager.OsCulture.CultureInfo);
            _thread.Start();
            // Join blocks the caller until App.Run returns, so Load ends only when the UI has
            // closed.
            _thread.Join();
        }

        private void InitializeNativeServicesProvider(IUnityContainer container)
        {
            // Traces stay on outside release mode; in release mode a missing or unparsable
            // EnableTraces setting makes TryParse output false, turning them off.
            bool enableTraces = true;
            if (NativeConstants.IsReleaseMode)
            {
                bool.TryParse(ConfigurationManager.AppSettings["EnableTraces"], out enableTraces);
            }

            _nativeServicesProvider = new NativeServicesProvider(@"config.xml", enableTraces);
            container.RegisterInstance(_nativeServicesProvider);
        }

        private void InitializeLocalizationManager(string skinPath, IUnityContainer container)
        {
            var environment = new RestoreToolEnvironment(_nativeServicesProvider.CreateEnvironment());
            var currentCulture = environment.Localization;

            LocalizationPropertiesManager.RootUri = LongPath.Combine(skinPath, "resources");
            LocalizationPropertiesManager.Culture = currentCulture;
            container.Resolve<RestoreToolLocalizationManagerInitializer>().Initialize();
        }

        private static void PreloadResources()
        {
            _ = ComponentTracers.Style;
            _ = new DummyForLoading();
        }
    }
}
