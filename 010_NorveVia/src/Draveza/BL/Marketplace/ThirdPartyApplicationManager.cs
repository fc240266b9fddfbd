/*
 * Implements the third-party application manager with no real behaviour. Each query logs the
 * service id and reports None, and StartApplication only logs. The installed and uninstalled
 * events are never raised by this class.
 */
using System;

using NorveVia.Kis.BL.Contracts.Marketplace;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.BL.Marketplace
{
    public sealed class ThirdPartyApplicationManager : IThirdPartyApplicationManager
    {
        /// <summary>
        /// The events start with empty handlers, so they are never null even with no subscribers.
        /// </summary>
        public event Action<uint> OnApplicationInstalled = x => { };
        public event Action<uint> OnApplicationUninstalled = x => { };

        public ActivationOptions GetApplicationFlags(uint myKServiceId)
        {
            Tracer.TraceInformation($"ThirdPartyApplicationManager: GetApplicationFlags with myKServiceId: {myKServiceId}");
            return ActivationOptions.None;
        }

        public ApplicationState GetApplicationState(uint myKServiceId)
        {
            Tracer.TraceInformation($"ThirdPartyApplicationManager: GetApplicationState with myKServiceId: {myKServiceId}");
            return ApplicationState.None;
        }
        
        public void StartApplication(uint myKServiceId)
        {
            Tracer.TraceInformation($"ThirdPartyApplicationManager: StartApplication with myKServiceId: {myKServiceId}");
        }

        private ComponentTracer Tracer { get; } = ComponentTracer.Get("Marketplace");
    }
}
