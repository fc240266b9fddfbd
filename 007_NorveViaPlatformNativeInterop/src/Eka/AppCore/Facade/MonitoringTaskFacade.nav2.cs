// The monitoring task side of the application facade, as its event sink (MonitoringTaskConfigEvents)
// and its proxies (MonitoringTaskConfigEventsSubscriptionProxy, MonitoringTaskManagerProxy) name it:
// the sink's callback, as the on-demand one in ApplicationFacade.cs; the proxies declare no calls.
// Ids: CRC-32 of the dotted native names (app_core.facade.*), the ones the factory gives the proxies.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
    [Interface(Id = 0x08AE10CBu)]
    public interface IMonitoringTaskConfigEvents : IUnknownInterface, System.IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnTaskSettingsChanged(string taskName, MonitoringTaskConfig config, IList<byte> initiatorPrincipalId);
    }

    [Interface(Id = 0x387E9F84u)]
    public interface IMonitoringTaskConfigEventsSubscription : IUnknownInterface, System.IDisposable
    {
    }

    [Interface(Id = 0xF01499A6u)]
    public interface IMonitoringTaskManager : IUnknownInterface, System.IDisposable
    {
    }

    // The release half of the sink (its file calls ReleaseNativeResources and declares none), as
    // EventSinks.Release.cs: the cleanup functor belongs to the native product, so the sink lets go
    // of its pointer to it.
    public partial class MonitoringTaskConfigEvents
    {
        private unsafe void ReleaseNativeResources()
        {
            m_cleanupFunction = null;
        }
    }
}
