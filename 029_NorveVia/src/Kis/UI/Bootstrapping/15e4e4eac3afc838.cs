/*
 * Three startup steps, each run through Execute with a Unity container. One disables memory traces
 * once the DE agreement is accepted, waiting for the acceptance event if needed. One asks the
 * error reporting service to check for new dumps. One scans the module assemblies and a fixed set
 * of library assemblies for types.
 */
using System;

using Prism.Modularity;

using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.IoC;

using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces;

using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Reports.Model;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Views.Proxy.ViewModel;
using NorveVia.UI.Platform.Services.ErrorReporting;
using NorveVia.Kis.UI.Bootstrapping;
using Option = NorveVia.UI.Framework.Eka.Optional.Option;

namespace NorveVia.Kis.UI.Bootstrapping
{
    public sealed class DisableMemoryTracesStep : BaseInitializationStep
    {
        /// <summary>
        /// If DE is already accepted, traces are disabled at once; otherwise a handler waits for
        /// the acceptance event.
        /// </summary>
        protected override void Execute(IUnityContainer container)
        {
            var agreementsManager = container.Resolve<AgreementsManager>();

            if (agreementsManager.IsAgreementAccepted(AgreementType.DE))
            {
                DisableMemoryTraces(container);
            }
            else
            {
                // The handler is declared as null first so the lambda can refer to itself when it
                // unsubscribes.
                EventHandler<AgreementAcceptanceEventArgs> AgreementAcceptanceChangedHandler = null;
                AgreementAcceptanceChangedHandler = (_, e) =>
                {
                    // Rejections and other agreement types leave the handler subscribed, so it
                    // keeps waiting for a DE acceptance.
                    if (!e.IsAccepted || e.AgreementType != AgreementType.DE)
                        return;

                    DisableMemoryTraces(container);
                    // Unsubscribing after the first DE acceptance means a later acceptance event
                    // cannot disable traces a second time.
                    agreementsManager.OnAgreementAcceptanceChanged -= AgreementAcceptanceChangedHandler;
                };
                agreementsManager.OnAgreementAcceptanceChanged += AgreementAcceptanceChangedHandler;
            }
        }

        private void DisableMemoryTraces(IUnityContainer container)
        {
            try
            {
                var memoryTraceControl = container.Resolve<IMemoryTraceControl>();
                memoryTraceControl.DisableMemoryTrace();
            }
            catch (Exception e)
            {
                // Failures are passed to the exception policy and not rethrown, so a resolve or
                // disable error stays inside this method.
                ExceptionPolicy.ProcessExceptionInService(e, null);
            }
        }
    }

    public sealed class CheckNewDumpsStep : BaseInitializationStep
    {
        protected override void Execute(IUnityContainer container)
        {
            container.Resolve<ErrorReportingService>().CheckNewDumps();
        }
    }

    public sealed class DiscoveryTypesStep : BaseInitializationStep
    {
        protected override void Execute(IUnityContainer container)
        {
            // Types in each startup module's assembly are discovered first.
            var modules = container.Resolve<ShellStartupParameters>().Modules;
            foreach (var module in modules)
                container.DiscoveryTypesInAssembly(module.Assembly);

            // Each listed type is used only to reach its assembly, which is then scanned.
            Type[] assemblyReferenceTypes =
            {
                typeof (Option),
                typeof (ExceptionPolicy),
                typeof (BalloonTracer),
                typeof (IpmNewsProvider),
                typeof (WebAvProvider),
                typeof (ProductState),
                typeof (ProxyAuthorizationViewModel)
            };
            foreach (var assemblyReferenceType in assemblyReferenceTypes)
                container.DiscoveryTypesInAssembly(assemblyReferenceType.Assembly);
        }
    }
}
