using System;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Eka.Log;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kis.UI
{
    /// <summary>
    /// Startup parameters of a migration start: the product being replaced, the product being installed,
    /// and the name of the event raised once the migration window is shown.
    /// </summary>
    public class MigrationShellStartupParameters : ShellStartupParameters
    {
        public MigrationShellStartupParameters(
            string skinPath, string culture, string startString,
            bool isProductSpecificResourcesLookupEnabled,
            ProductType productType,
            GuiStartMode guiStartMode,
            IUnityContainer container,
            Action<IUnityContainer> registerNativeServicesAction,
            Type[] modules,
            IEkaTracer tracer,
            Func<IDisposable> throttle,
            Action failureHandler,
            string targetProductName,
            string currentProductName,
            string migrationWindowShownEventName)
            : base(
                  skinPath, culture, startString,
                  isProductSpecificResourcesLookupEnabled, productType, guiStartMode,
                  container, registerNativeServicesAction, modules, tracer, throttle, failureHandler)
        {
            TargetProductName = targetProductName;
            CurrentProductName = currentProductName;
            MigrationWindowShownEventName = migrationWindowShownEventName;
        }

        public string TargetProductName { get; }
        public string CurrentProductName { get; }
        public string MigrationWindowShownEventName { get; }
    }
}
