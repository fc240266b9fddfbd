/*
 * Connects native prompts to application deciders. After resolving RestoreToolNativeEvents, it
 * routes AskRestoreAction questions to RestoreConflictDecider and AskStoragePassword questions to
 * StoragePasswordRequestDecider, each wrapped in a BasePragueMessagesHandler.Decider delegate. It
 * relies on the container already holding these registrations, so it belongs after
 * RestoreToolContainerBootstrapper.
 */
using Prism;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Pure.RestoreTool.Events;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Pure.RestoreTool.Bootstrapping
{
    public sealed class SetDecidersBootstrapper : ContainerBasedBootstrapper
    {
        public SetDecidersBootstrapper(IUnityContainer container)
            : base(container)
        {
        }

        protected override void Run(IUnityContainer container)
        {
            var nativeEvents = container.Resolve<RestoreToolNativeEvents>();

            nativeEvents.SetResolveRestoreConflictHandler(
                new BasePragueMessagesHandler.Decider<AskRestoreAction>(
                    container.Resolve<RestoreConflictDecider>().HandleRestoreConflict));

            nativeEvents.SetStoragePasswordRequestHandler(
                new BasePragueMessagesHandler.Decider<AskStoragePassword>(
                    container.Resolve<StoragePasswordRequestDecider>().HandleStoragePasswordRequest));
        }
    }
}
