// Proxies and event subscriptions that the interop's id-to-proxy factory (Module1.qrr) names and no
// file held. Stand-ins for the native product: each proxy member throws NativeObjectCall.Absent (the
// native object behind it is a host that can't be had); each subscription attaches nothing.

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware
{
    // No built file gives its interface (IAvStatisticsProvider); the proxy takes it, and its members, once one does.
    internal unsafe class AvStatisticsProviderProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal AvStatisticsProviderProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.Facade
{
    // No built file gives its interface (IThreatEnumeration); the proxy takes it, and its members, once one does.
    internal unsafe class ThreatEnumerationProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal ThreatEnumerationProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement
{
    // No built file gives its interface (IBlockingProcessCollection); the proxy takes it, and its members, once one does.
    internal unsafe class BlockingProcessCollectionProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal BlockingProcessCollectionProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement
{
    // No built file gives its interface (IIgnoredUpdateCollection); the proxy takes it, and its members, once one does.
    internal unsafe class IgnoredUpdateCollectionProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal IgnoredUpdateCollectionProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement
{
    // No built file gives its interface (IIgnoredUpdateControl); the proxy takes it, and its members, once one does.
    internal unsafe class IgnoredUpdateControlProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal IgnoredUpdateControlProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement
{
    // No built file gives its sink (IgnoredUpdateRegistryEvents); it attaches nothing.
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 1332814055u)]
    public sealed class IgnoredUpdateRegistryEventsSubscription : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        unsafe internal IgnoredUpdateRegistryEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }

        T global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface.QueryInterface<T>() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement
{
    // No built file gives its interface (IIgnoredUpdateRegistry); the proxy takes it, and its members, once one does.
    internal unsafe class IgnoredUpdateRegistryProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal IgnoredUpdateRegistryProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement
{
    // No built file gives its interface (IOutdatedProductCollection); the proxy takes it, and its members, once one does.
    internal unsafe class OutdatedProductCollectionProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal OutdatedProductCollectionProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement
{
    // No built file gives its interface (IOutdatedProductRegistry2); the proxy takes it, and its members, once one does.
    internal unsafe class OutdatedProductRegistry2Proxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal OutdatedProductRegistry2Proxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement
{
    // No built file gives its sink (OutdatedProductRegistryEvents); it attaches nothing.
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 2233501852u)]
    public sealed class OutdatedProductRegistryEventsSubscription : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        unsafe internal OutdatedProductRegistryEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }

        T global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface.QueryInterface<T>() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement
{
    // No built file gives its interface (IOutdatedProductRegistry); the proxy takes it, and its members, once one does.
    internal unsafe class OutdatedProductRegistryProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal OutdatedProductRegistryProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement
{
    // No built file gives its interface (IProductControl); the proxy takes it, and its members, once one does.
    internal unsafe class ProductControlProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal ProductControlProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts
{
    // No built file gives its interface (ICategoryRankProvider); the proxy takes it, and its members, once one does.
    internal unsafe class CategoryRankProviderProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal CategoryRankProviderProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts
{
    // No built file gives its interface (IIgnoredProductCollection); the proxy takes it, and its members, once one does.
    internal unsafe class IgnoredProductCollectionProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal IgnoredProductCollectionProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts
{
    // No built file gives its interface (IIgnoredProductControl); the proxy takes it, and its members, once one does.
    internal unsafe class IgnoredProductControlProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal IgnoredProductControlProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts
{
    // No built file gives its sink (IgnoredProductRegistryEvents); it attaches nothing.
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 2102879950u)]
    public sealed class IgnoredProductRegistryEventsSubscription : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        unsafe internal IgnoredProductRegistryEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }

        T global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface.QueryInterface<T>() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts
{
    // No built file gives its interface (IIgnoredProductRegistry); the proxy takes it, and its members, once one does.
    internal unsafe class IgnoredProductRegistryProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal IgnoredProductRegistryProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts
{
    // No built file gives its interface (IUnwantedProductCollection); the proxy takes it, and its members, once one does.
    internal unsafe class UnwantedProductCollectionProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal UnwantedProductCollectionProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts
{
    // No built file gives its interface (IUnwantedProductControl); the proxy takes it, and its members, once one does.
    internal unsafe class UnwantedProductControlProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal UnwantedProductControlProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts
{
    // No built file gives its sink (UnwantedProductRegistryEvents); it attaches nothing.
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 2128747414u)]
    public sealed class UnwantedProductRegistryEventsSubscription : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        unsafe internal UnwantedProductRegistryEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }

        T global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface.QueryInterface<T>() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts
{
    // No built file gives its interface (IUnwantedProductRegistry); the proxy takes it, and its members, once one does.
    internal unsafe class UnwantedProductRegistryProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal UnwantedProductRegistryProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts
{
    // No built file gives its interface (IUnwantedProductStatisticsSender); the proxy takes it, and its members, once one does.
    internal unsafe class UnwantedProductStatisticsSenderProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal UnwantedProductStatisticsSenderProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts
{
    // No built file gives its interface (IUserActionsCollector); the proxy takes it, and its members, once one does.
    internal unsafe class UserActionsCollectorProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal UserActionsCollectorProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
    using System;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.Platform.NativeInterop.Details;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using NorveVia.Platform.NativeInterop.Eka.AppCore;
    using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager;
    using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
    using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
    using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.Temporary;
    internal unsafe class OnDemandTaskSessionControllerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSessionController
    {
        internal OnDemandTaskSessionControllerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSessionController.Stop(uint initiator) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSessionController.Pause(uint initiator) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSessionController.Resume(uint initiator) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        uint global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSession.GetStartInitiator() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSession.GetSettings(ref TaskManager.TaskSettings settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        TaskManager.TaskTimestamps global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSession.GetTimestamps() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSession.GetStatistics(ref EkaStruct statistics) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        uint global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSession.GetState() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ExecutionResult global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSession.GetExecutionResult() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 881478837u)]
    public sealed partial class TaskConfigurationEventsSubscription : global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskConfigurationEvents
    {
        unsafe internal TaskConfigurationEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 2082084112u)]
    public sealed partial class TaskStateEventsSubscription : global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskStateEvents
    {
        unsafe internal TaskStateEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using ClientHandleId_t = System.UInt32;
    internal unsafe class ApplicationInfoProviderProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationInfoProvider
    {
        internal ApplicationInfoProviderProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationInfoProvider.GetApplicationList(out IList<ApplicationInfo> @out) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationInfoProvider.GetApplicationInfo(ulong id, out ApplicationInfo @out) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationInfoProvider.GetApplicationInfoByPath(string path, out ApplicationInfo @out) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ulong global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationInfoProvider.GetApplicationIdByPath(string path) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IList<ulong> global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationInfoProvider.GetDeadApplications(IList<ulong> applicationIds) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IList<ulong> global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationInfoProvider.GetApplicationIdList() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IList<ApplicationInfo> global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationInfoProvider.GetApplicationInfoByIdList(IList<ulong> ids) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationInfoProvider.IsStartupInfoInitialized() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using ClientHandleId_t = System.UInt32;
    internal unsafe class ApplicationSecurityRatingProviderProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationSecurityRatingProvider
    {
        internal ApplicationSecurityRatingProviderProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        ApplicationSecurityRating global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationSecurityRatingProvider.GetRating(ulong id, uint timeout) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationSecurityRatingProvider.GetRatingAsync(ulong id, uint timeout, IApplicationSecurityRatingCallback callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using ClientHandleId_t = System.UInt32;
    internal unsafe class JunkFileRepositoryProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IJunkFileRepository
    {
        internal JunkFileRepositoryProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IJunkFileRepository.GetJunkFileAreas(ref IList<AreaInfo> areas) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IJunkFileRepository.GetJunkFiles(Area area, ref IList<FileEntry> files) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IJunkFileRepository.MarkAreaForCleanup(Area area, bool mark) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IJunkFileRepository.MarkFilesForCleanup(Area area, IList<uint> entryIds, bool mark) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IJunkFileRepository.Reset() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using ClientHandleId_t = System.UInt32;
    internal unsafe class ModuleInfoProviderProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IModuleInfoProvider
    {
        internal ModuleInfoProviderProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IModuleInfoProvider.GetModuleInfo(ulong id, out ModuleInfo @out) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IModuleInfoProvider.GetModuleInfoByPath(string path, out ModuleInfo @out) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IModuleInfoProvider.GetModuleSignatureInfo(ulong id, out ModuleSignatureInfo @out) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IModuleInfoProvider.GetModuleSignatureInfoByPath(string path, out ModuleSignatureInfo @out) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using ClientHandleId_t = System.UInt32;
    internal unsafe class ModuleKsnInfoProviderProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IModuleKsnInfoProvider
    {
        internal ModuleKsnInfoProviderProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IModuleKsnInfoProvider.GetKsnInfo(ulong id, out ModuleKsnInfo info) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IModuleKsnInfoProvider.GetKsnInfoAsync(ulong id, IModuleKsnInfoCallback callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using ClientHandleId_t = System.UInt32;
    internal unsafe class ProcessInfoProviderProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IProcessInfoProvider
    {
        internal ProcessInfoProviderProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        IList<ProcessInfo> global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IProcessInfoProvider.GetProcessList() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IProcessInfoProvider.GetProcessInfo(ulong id, out ProcessInfo @out) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IProcessInfoProvider.GetProcessInfoByPid(long id, out ProcessInfo @out) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ProcessesRTInfo global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IProcessInfoProvider.GetProcessRTInfo(IList<ulong> id) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using ClientHandleId_t = System.UInt32;
    internal unsafe class SystemPerformanceInfoProviderProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.ISystemPerformanceInfoProvider
    {
        internal SystemPerformanceInfoProviderProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.ISystemPerformanceInfoProvider.GetSystemPerformanceInfo(out SystemPerformanceInfo info) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Backup
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask;
    internal unsafe class DecryptImageServiceProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Backup.IDecryptImageService
    {
        internal DecryptImageServiceProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IDecryptImageService.Start(string cryptoDiskPath, string vhdPath, IList<byte> key) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeServices = NorveVia.UI.Framework.Eka.NativeServices;
    using Optional = NorveVia.UI.Framework.Eka.Optional;
    internal unsafe class ActivationAuthorizationHandlerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationAuthorizationHandler
    {
        internal ActivationAuthorizationHandlerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }

    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeServices = NorveVia.UI.Framework.Eka.NativeServices;
    using Optional = NorveVia.UI.Framework.Eka.Optional;
    internal unsafe class ActivationErrorHandlerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationErrorHandler
    {
        internal ActivationErrorHandlerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        int global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationErrorHandler.GetResult() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationFinishHandler.Finish() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeServices = NorveVia.UI.Framework.Eka.NativeServices;
    using Optional = NorveVia.UI.Framework.Eka.Optional;
    internal unsafe class ActivationMachineTimeNotSynchronizedHandlerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationMachineTimeNotSynchronizedHandler
    {
        internal ActivationMachineTimeNotSynchronizedHandlerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        DateTime global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationMachineTimeNotSynchronizedHandler.GetLocalTime() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        DateTime global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationMachineTimeNotSynchronizedHandler.GetServerTime() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        int global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationErrorHandler.GetResult() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationFinishHandler.Finish() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeServices = NorveVia.UI.Framework.Eka.NativeServices;
    using Optional = NorveVia.UI.Framework.Eka.Optional;
    internal unsafe class ActivationOptionalFormHandlerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationOptionalFormHandler
    {
        internal ActivationOptionalFormHandlerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationOptionalFormHandler.Skip() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IList<byte> global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationRequiredFormHandler.GetActivationForm() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationRequiredFormHandler.SubmitFormData(IList<byte> postData) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeServices = NorveVia.UI.Framework.Eka.NativeServices;
    using Optional = NorveVia.UI.Framework.Eka.Optional;
    internal unsafe class ActivationRequiredFormHandlerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationRequiredFormHandler
    {
        internal ActivationRequiredFormHandlerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        IList<byte> global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationRequiredFormHandler.GetActivationForm() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationRequiredFormHandler.SubmitFormData(IList<byte> postData) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeServices = NorveVia.UI.Framework.Eka.NativeServices;
    using Optional = NorveVia.UI.Framework.Eka.Optional;
    internal unsafe class ActivationStartHandlerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStartHandler
    {
        internal ActivationStartHandlerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStartHandler.Start() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeServices = NorveVia.UI.Framework.Eka.NativeServices;
    using Optional = NorveVia.UI.Framework.Eka.Optional;
    internal unsafe class ActivationSuccessHandlerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationSuccessHandler
    {
        internal ActivationSuccessHandlerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        IList<byte> global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationSuccessHandler.GetTicket() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        string global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationSuccessHandler.GetActivationCode() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationSuccessHandler.GetTicketDataType(ref TicketDataType ticketDataType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeServices = NorveVia.UI.Framework.Eka.NativeServices;
    using Optional = NorveVia.UI.Framework.Eka.Optional;
    internal unsafe class HybridActivationSuccessHandlerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IHybridActivationSuccessHandler
    {
        internal HybridActivationSuccessHandlerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IHybridActivationSuccessHandler.GetLicenseInfo(ref CheckInfo licenseInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IHybridActivationSuccessHandler.InstallActiveLicense() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class BackupTasksProviderProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.IBackupTasksProvider
    {
        internal BackupTasksProviderProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        IList<string> global::NorveVia.Platform.NativeInterop.Eka.Bl.IBackupTasksProvider.GetBackupTasks() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IList<string> global::NorveVia.Platform.NativeInterop.Eka.Bl.IBackupTasksProvider.GetRunningRestoreTasks() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        string global::NorveVia.Platform.NativeInterop.Eka.Bl.IBackupTasksProvider.GetBackupTaskNameForReport(string taskProfile) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        string global::NorveVia.Platform.NativeInterop.Eka.Bl.IBackupTasksProvider.GetTaskOwner(string taskName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 443349612u)]
    public sealed partial class BasesGracePeriodEventsSubscription : global::NorveVia.Platform.NativeInterop.Eka.Bl.BasesGracePeriodEvents
    {
        unsafe internal BasesGracePeriodEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.UI.Framework;
    using NorveVia.UI.Framework.Eka;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.UI.Framework.Eka.Optional;
    using System.Web;
    using System.Net;
    internal unsafe class HomeDeviceRegistryProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceRegistry
    {
        internal HomeDeviceRegistryProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceRegistry.FillNetworkMeshId(ref NetworkDescriptor networkDescriptor) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceRegistry.FillNewNetworkMeshId(Option<IPAddress> gateway, ref NetworkDescriptor networkDescriptor) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceRegistry.ForgetNetwork(string networkId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IList<DeviceInformation> global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceRegistry.GetDevices() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IList<DeviceInformation> global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceRegistry.GetMeshNetworkDevices(string meshId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IList<DeviceInformation> global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceRegistry.GetNetworkDevices(string networkId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        string global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceRegistry.GetNetworkMeshId(string networkId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceRegistry.RemoveDevice(DeviceInformation device) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        UserProvidedDeviceInformation global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceRegistry.GetUserProvidedDeviceInformation(string deviceId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceRegistry.SetUserProvidedDeviceInformation(string deviceId, UserProvidedDeviceInformation information) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceRegistry.SetUserSeenDevices(string network) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IList<byte> global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceRegistry.GetProductIcon(string iconKey) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceRegistry.SetVulnerabilityIgnore(string deviceId, string vulnerabilityId, bool isIgnored) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceRegistry.UpdateUserProvidedDeviceInformation(string deviceId, UserProvidedDeviceInformation information) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.UI.Framework;
    using NorveVia.UI.Framework.Eka;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.UI.Framework.Eka.Optional;
    using System.Web;
    using System.Net;
    internal unsafe class HomeDeviceSearcherProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceSearcher
    {
        internal HomeDeviceSearcherProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceSearcher.StartSearch(string meshId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceSearcher.StopSearch(string meshId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceSearcher.IsSearchRunning(string meshId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceSearcher.RescanDevice(string deviceId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceSearcher.CancelRescanDevice(string deviceId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.UI.Framework;
    using NorveVia.UI.Framework.Eka;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.UI.Framework.Eka.Optional;
    using System.Web;
    using System.Net;
    internal unsafe class HomeNetworkManagerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeNetworkManager
    {
        internal HomeNetworkManagerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        string global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeNetworkManager.CalculateMeshId(Option<IPAddress> gatewayIp, IList<byte> gatewayMac, string ssid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeNetworkManager.CreateMeshIds(DeviceInformation device) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        NetworkConnectionState global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeNetworkManager.GetNetworkConnectionState(string networkId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IList<NetworkConnectionState> global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeNetworkManager.GetNetworkConnectionStates(string meshId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IList<string> global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeNetworkManager.GetNetworkIds(string meshId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IList<NetworkConnectionState> global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeNetworkManager.GetConnectionStates() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeNetworkManager.SetHomeNetwork(NetworkDescriptor network, bool isHomeNetwork) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeNetworkManager.SetHomeNetworkWithAgreement(NetworkDescriptor network, bool isHomeNetwork, bool isAgreementEnabled) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IList<NetworkConnectionState> global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeNetworkManager.GetHomeNetworks() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeNetworkManager.RemoveNetwork(NetworkDescriptor network) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeNetworkManager.SetDeviceNotificationState(NetworkDescriptor network, bool isNotificationEnabled) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeNetworkManager.SetUserSeenNetwork(NetworkDescriptor network) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeNetworkManager.SetNetworkInfoSharingAgreement(string networkId, bool isAgreementEnabled) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeNetworkManager.GetNetworkInfoSharingAgreement(string networkId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeNetworkManager.IsWaitingUserDecisionAboutNetworkHome() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    internal unsafe class OpenPortsScannerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IOpenPortsScanner
    {
        internal OpenPortsScannerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IOpenPortsScanner.GetOpenPortsInfoForNetwork(string networkId, out OpenPortsInfo openedPorts) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IList<OpenPortsInfo> global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IOpenPortsScanner.GetOpenPortsInfoListForActiveNetworks() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IOpenPortsScanner.SetDeviceIgnored(string networkId, string deviceId, bool ignored) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using System;
    internal unsafe class WirelessWeakSettingsProviderProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IWirelessWeakSettingsProvider
    {
        internal WirelessWeakSettingsProviderProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IWirelessWeakSettingsProvider.GetWirelessNetworkProblems(string adapterId, out WirelessNetworkWeakSettings weakSettings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class IncompatibleSoftwareScannerHandlerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.IIncompatibleSoftwareScannerHandler
    {
        internal IncompatibleSoftwareScannerHandlerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        IList<IncompatibleSoftwareItem> global::NorveVia.Platform.NativeInterop.Eka.Bl.IIncompatibleSoftwareScannerHandler.GetIncompatibleSoftware() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IIncompatibleSoftwareScannerHandler.RemoveIncompatibleSoftware(IList<string> appList) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IIncompatibleSoftwareScannerHandler.Skip() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IIncompatibleSoftwareScannerHandler.Refresh() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class IncompatibleSoftwareScanningFailedHandlerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.IIncompatibleSoftwareScanningFailedHandler
    {
        internal IncompatibleSoftwareScanningFailedHandlerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        int global::NorveVia.Platform.NativeInterop.Eka.Bl.IIncompatibleSoftwareScanningFailedHandler.GetResult() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IIncompatibleSoftwareScanningFailedHandler.Cancel() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class IncompatibleSoftwareScanningRebootHandlerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.IIncompatibleSoftwareScanningRebootHandler
    {
        internal IncompatibleSoftwareScanningRebootHandlerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IIncompatibleSoftwareScanningRebootHandler.Reboot() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IIncompatibleSoftwareScanningRebootHandler.Skip() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IIncompatibleSoftwareScanningRebootHandler.AllApplicationsRemoved() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class KlProductCompatibilityProviderProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.IKlProductCompatibilityProvider
    {
        internal KlProductCompatibilityProviderProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        uint global::NorveVia.Platform.NativeInterop.Eka.Bl.IKlProductCompatibilityProvider.GetInstalledProductCompatibilityFlags(KlProduct.Id productId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        uint global::NorveVia.Platform.NativeInterop.Eka.Bl.IKlProductCompatibilityProvider.GetProductSupportFlags(KlProduct.Id productId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        uint global::NorveVia.Platform.NativeInterop.Eka.Bl.IKlProductCompatibilityProvider.GetProductSupportFlags2(KlProduct.Id productId, uint scenario) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        string global::NorveVia.Platform.NativeInterop.Eka.Bl.IKlProductCompatibilityProvider.GetSuitableLocalization(KlProduct.Id productId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using Marketplace = NorveVia.Platform.NativeInterop.Eka.Ipm;
    using Ucp = NorveVia.Platform.NativeInterop.Eka.Ucp;
    internal unsafe class MarketplaceContentManagerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceContentManager
    {
        internal MarketplaceContentManagerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceContentManager.GetMarketplaceOffers(ref System.Collections.Generic.IList<Marketplace.MarketplaceProductOffer> offers) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceContentManager.MarkOfferAsRead(string offerId, string offerContentId, string promoContentId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceContentManager.MarkOfferAsShown(string offerId, string offerContentId, string promoContentId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class MarketplaceEntryPointManagerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceEntryPointManager
    {
        internal MarketplaceEntryPointManagerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceEntryPointManager.GetPopupShown(ref bool popupShown) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceEntryPointManager.SetPopupShown() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceEntryPointManager.GetPopupSuppressed(ref bool popupSuppressed) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceEntryPointManager.SetPopupSuppressed() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class MarketplaceNotificationsManagerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceNotificationsManager
    {
        internal MarketplaceNotificationsManagerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceNotificationsManager.IsNotificationAllowedByLicense(string offerId, ref bool isAllowed) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceNotificationsManager.NeverShowAgain(string offerId, string notificationContentId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceNotificationsManager.MarkAsNotRelevant(string offerId, string notificationContentId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class MarketplaceOfferLicensesCacheProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceOfferLicensesCache
    {
        internal MarketplaceOfferLicensesCacheProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        Eka.Ucp.Marketplace.AggregatedLicenseInfo global::NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceOfferLicensesCache.GetCachedOfferLicensesInfo() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceOfferLicensesCache.GetOfferLicensesInfo(out Eka.Ucp.Marketplace.AggregatedLicenseInfo licensesInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceOfferLicensesCache.UpdateOfferLicensesInfo() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceOfferLicensesCache.ClearCache() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class MarketplaceStatusProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceStatus
    {
        internal MarketplaceStatusProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceStatus.IsMarketplaceShown(ref bool marketplaceShown) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceStatus.SetMarketplaceShown() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IMarketplaceStatus.HaveNewOffers(ref bool haveNewOffers) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Migration
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using System;
    using System.Runtime.InteropServices;
    internal unsafe class ProductSilentInstallerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.Migration.IProductSilentInstaller
    {
        internal ProductSilentInstallerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Migration.IProductSilentInstaller.IsInstallationAllowed(ProductToInstall productToInstall) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Migration.IProductSilentInstaller.EnqueueInstall(ProductToInstall productToInstall) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.Bl.AntiTheft;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Common.ListMultiselectionInfo;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Common.ListSelectionInfo;
    using NorveVia.Platform.NativeInterop.Eka.Bl.DeviceControl;
    using NorveVia.Platform.NativeInterop.Eka.Bl.FirewallLearningMode;
    using NorveVia.Platform.NativeInterop.Eka.Bl.MonitoringInfo;
    using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Pema;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Pwma;
    using NorveVia.Platform.NativeInterop.Eka.Bl.RealTimeProtection;
    using NorveVia.Platform.NativeInterop.Eka.Bl.SafeKids;
    using NorveVia.Platform.NativeInterop.Eka.Bl.ScjMonitoring;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Sosq;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Ssq;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Upc;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Wpm;
    using NorveVia.Platform.NativeInterop.Eka.ContentBlocker;
    using NorveVia.Platform.NativeInterop.Eka.LicenseManager;
    using NorveVia.Platform.NativeInterop.Eka.Mt;
    using NorveVia.Platform.NativeInterop.Eka.Nagent.InstallationRecords;
    using NorveVia.Platform.NativeInterop.Eka.SaasLoadBalancer;
    using NorveVia.Platform.NativeInterop.Eka.SchedulerInfo;
    using NorveVia.Platform.NativeInterop.Eka.Wfm;
    using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
    using NorveVia.Platform.NativeInterop.Neutral;
    using NorveVia.Platform.NativeInterop.Eka.PasswordManager;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.Ssn.ServerCommon.Eka.LkClient.Interaction.Criterion;
    using ProtectionComponentId = NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionComponentId;
    using ThreatProcessingContext = NorveVia.Platform.NativeInterop.Eka.Bl.ThreatProcessingContext;
    internal unsafe class ActionsExecuterProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter
    {
        internal ActionsExecuterProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.RunBasesUpdate() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.StopBasesUpdate() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreSecureUpdateError() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.EnableProtectionComponent(ProtectionComponentId protectionComponent) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.ResumeProtection() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.EnableProtection() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.UnblockFirewallTraffic() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.EnableSelfDefense() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.EnableAutoRun() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreComponentProblem(ProtectionComponentId protectionComponent) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.MakeDefaultSecurityApplication() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreAdaptationFailed() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.CheckAccountPasswordExpired() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreAccountPasswordExpired() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.CheckAccountPasswordShort() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreAccountPasswordShort() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreNetworkWeakSetting(string adapterId, string ssid, SecurityFlaw securityFlaw) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreAllNetworkWeakSettings(string adapterId, string ssid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreSmartProtectionNotice() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.FixWeakSetting(uint ruleId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreWeakSetting(uint ruleId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreWeakSetting(uint ruleId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.FixAllWeakSettings() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.FixIgnoredWeakSettings() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreAllWeakSettings() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreAllWeakSettings() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.InstallAllThirdPartyUpdates() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.SkipCurrentProductUpdates() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.RemindLaterAboutThirdPartyUpdates() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreComponentProblem(ProtectionComponentId protectionComponent) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreKsdeNotInstalled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreThirdPartyUpdatesAvailable() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreHypervisorUnavailable() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreAdaptationFailed() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreBrowserSslProblem(uint problemId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreRemoteAccessToolkits() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreSecureUpdateError() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreAccountPasswordExpired() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreAccountPasswordShort() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreAllCompromisedAccountsNotifications() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreSafeKidsSettingsProtection() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreZalsalioIsNotInstalled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreZalsalioAnyFileStored() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreAiAgentsControl() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreIncompatibleSoftware() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.ShowIncompatibleSoftwareWizard() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreFirefoxPluginIsNotInstalled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreChromePluginIsNotInstalled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreYandexPluginIsNotInstalled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreMSEdgePluginIsNotInstalled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreOperaPluginIsNotInstalled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreDeleteSuspiciousTurnedOff() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreNewVersionAvailable() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreUpgradeNeedReboot() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreParctlNotRunning() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreParctlNoPass() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreKidSafeInstalled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreHardDriveHealthDecreased(HardDriveHealthData data) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreNeedToAcceptNewKsn() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreNeedToAcceptNewMarketing() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreNeedToAcceptNewMyDaldario() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreSwitchedKSNSegment(KsnSegment ksnSegment, string ksnSegmentName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreBrinenoRegistration() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreBackupNoTasks() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreSafeKidsSessionDetected() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreNetworkWeakSetting(string adapterId, string ssid, SecurityFlaw securityFlaw) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreSmartProtectionNotice() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreAllCompromisedPhonesNotifications() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreAllCompromisedBankCardsNotifications() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreDoNotTrackDisabled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnorePuaDetectionDisabled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreStalkerwareDetectionDisabled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreSafeKidsNotConnected() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreZalsalioNotConnected() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreWifiAnalyzerToolAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreAccountCheckAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnorePrivacyCleanerAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreFileShredderAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreSpeedUpStartupAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreDuplicateFinderAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreLargeFileFinderAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreIdentityShieldAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreMarketplaceAvailable() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreCustomNotification(string notificationId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreProtectionScoreNotification() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.EnableAutoUpdate() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreKsdeNotInstalled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreHypervisorUnavailable() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreBrowserSslProblem(uint problemId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreAllCompromisedAccountsNotifications() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreAllCompromisedPhonesNotifications() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreAllCompromisedBankCardsNotifications() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DisableRemoteAccessToolkits() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreRemoteAccessToolkits() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreUpdateNotAuto() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreUpdateNotAuto() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.MarkAsReadSwitchedKSNSegment(KsnSegment ksnSegment, string ksnSegmentName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreSwitchedKSNSegment(KsnSegment ksnSegment, string ksnSegmentName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreSafeKidsSettingsProtection() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreZalsalioIsNotInstalled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.MarkAsReadZalsalioAnyFileStored() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreZalsalioAnyFileStored() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreAiAgentsControl() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreBackupNoTasks() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreSafeKidsSessionDetected() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreIncompatibleSoftware() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreAccountCheckDisabled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreAccountCheckDisabled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.MarkAsReadAccountCheckDisabled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.InstallFirefoxPlugin() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreFirefoxPluginIsNotInstalled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.InstallChromePlugin() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreChromePluginIsNotInstalled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.InstallYandexPlugin() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreYandexPluginIsNotInstalled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.InstallMSEdgePlugin() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreMSEdgePluginIsNotInstalled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.InstallOperaPlugin() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreOperaPluginIsNotInstalled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreDeleteSuspiciousTurnedOff() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreNewVersionAvailable() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreUpgradeNeedReboot() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreParctlNotRunning() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreParctlNoPass() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreKidSafeInstalled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreHardDriveHealthDecreased(HardDriveHealthData data) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreNeedToAcceptNewKsn() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreNeedToAcceptNewMarketing() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreNeedToAcceptNewMyDaldario() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreBrinenoRegistration() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreDoNotTrackDisabled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnorePuaDetectionDisabled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreStalkerwareDetectionDisabled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.EnableDoNotTrack() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.EnablePuaDetection() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.EnableStalkerwareDetection() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreSafeKidsNotConnected() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.MarkAsReadSafeKidsNotConnected() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreZalsalioNotConnected() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreWifiAnalyzerToolAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.MarkAsReadWifiAnalyzerToolAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreAccountCheckAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.MarkAsReadAccountCheckAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnorePrivacyCleanerAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.MarkAsReadPrivacyCleanerAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreFileShredderAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.MarkAsReadFileShredderAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreSpeedUpStartupAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.MarkAsReadSpeedUpStartupAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreDuplicateFinderAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.MarkAsReadDuplicateFinderAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreLargeFileFinderAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.MarkAsReadLargeFileFinderAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreIdentityShieldAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.MarkAsReadIdentityShieldAnnounce() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreMarketplaceAvailable() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreCustomNotification(string notificationId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreProtectionScoreNotification() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.Reboot() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.RestartApplication() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.ProcessThreat(ulong threatID) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.ProcessThreats(uint threatGroupID) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.ProcessThreatWithContext(ulong threatID, ThreatProcessingContext context) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.ProcessThreatsWithContext(uint threatGroupID, ThreatProcessingContext context) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DiscardThreat(ulong threatID) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DiscardThreats(uint threatGroupID) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.HideNetworkBlocked() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.EnableAntiFingerprinting() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreAntiFingerprintingDisabled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreAntiFingerprintingDisabled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreUsePasskeyInZalsalioAvailable() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreUsePasskeyInZalsalioAvailable() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.IgnoreAntiTheftDisabled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter.DoNotIgnoreAntiTheftDisabled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    using System.Runtime.InteropServices;
    internal unsafe class CommonActionsExecuterProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.ICommonActionsExecuter
    {
        internal CommonActionsExecuterProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.ICommonActionsExecuter.Reboot() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.ICommonActionsExecuter.RestartApplication() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.ICommonActionsExecuter.ProcessThreat(ulong threatID) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.ICommonActionsExecuter.ProcessThreats(uint threatGroupID) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.ICommonActionsExecuter.ProcessThreatWithContext(ulong threatID, ThreatProcessingContext context) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.ICommonActionsExecuter.ProcessThreatsWithContext(uint threatGroupID, ThreatProcessingContext context) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.ICommonActionsExecuter.DiscardThreat(ulong threatID) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.ICommonActionsExecuter.DiscardThreats(uint threatGroupID) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    internal unsafe class ThreatGroupProviderProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IThreatGroupProvider
    {
        internal ThreatGroupProviderProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        IList<ulong> global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IThreatGroupProvider.GetThreatGroup(uint groupId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Parctrl
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    internal unsafe class RunningSessionsProviderProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.Parctrl.IRunningSessionsProvider
    {
        internal RunningSessionsProviderProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        IList<RunningSession> global::NorveVia.Platform.NativeInterop.Eka.Bl.Parctrl.IRunningSessionsProvider.GetRunningSessions(string userId, SessionType type) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Parctrl.IRunningSessionsProvider.ResetRunningSessions(DateTime startTime) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 3336765252u)]
    public sealed partial class ProductStateChangedEventsSubscription : global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductStateChangedEvents
    {
        unsafe internal ProductStateChangedEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate
{
    // No built file gives its sink (ProductUpdateNotifications); it attaches nothing.
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 2903494647u)]
    public sealed class ProductUpdateNotificationsSubscription : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        unsafe internal ProductUpdateNotificationsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }

        T global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface.QueryInterface<T>() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System.Collections.Generic;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class QuarantineOperationsProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.IQuarantineOperations
    {
        internal QuarantineOperationsProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IQuarantineOperations.RestoreFileToLocation(ulong threatID, string filePath, uint options) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IQuarantineOperations.DiscardThreats(IList<ulong> threats) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Reporting
{
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 4067655124u)]
    public sealed partial class ActivityReportEventsSubscription : global::NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.ActivityReportEvents
    {
        unsafe internal ActivityReportEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Reporting
{
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 3203303832u)]
    public sealed partial class ReportsWriterEventsSubscription : global::NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.ReportsWriterEvents
    {
        unsafe internal ReportsWriterEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using System.Runtime.InteropServices;
    internal unsafe class RequestTierConnectionErrorHandlerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.IRequestTierConnectionErrorHandler
    {
        internal RequestTierConnectionErrorHandlerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IRequestTierConnectionErrorHandler.Retry() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        int global::NorveVia.Platform.NativeInterop.Eka.Bl.IRequestTierErrorHandler.GetResult() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class RequestTierErrorHandlerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.IRequestTierErrorHandler
    {
        internal RequestTierErrorHandlerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        int global::NorveVia.Platform.NativeInterop.Eka.Bl.IRequestTierErrorHandler.GetResult() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using System;
    using System.Runtime.InteropServices;
    internal unsafe class RequestTierMachineTimeNotSynchronizedHandlerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.IRequestTierMachineTimeNotSynchronizedHandler
    {
        internal RequestTierMachineTimeNotSynchronizedHandlerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        DateTime global::NorveVia.Platform.NativeInterop.Eka.Bl.IRequestTierMachineTimeNotSynchronizedHandler.GetLocalTime() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        DateTime global::NorveVia.Platform.NativeInterop.Eka.Bl.IRequestTierMachineTimeNotSynchronizedHandler.GetServerTime() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IRequestTierMachineTimeNotSynchronizedHandler.Retry() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class RequestTierSuccessHandlerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.IRequestTierSuccessHandler
    {
        internal RequestTierSuccessHandlerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        RequestTier global::NorveVia.Platform.NativeInterop.Eka.Bl.IRequestTierSuccessHandler.GetTier() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    // No built file gives its sink (SafeKidsIntegrationDispositionEvents); it attaches nothing.
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 1850228968u)]
    public sealed class SafeKidsIntegrationDispositionEventsSubscription : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        unsafe internal SafeKidsIntegrationDispositionEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }

        T global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface.QueryInterface<T>() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class SafeKidsIntegrationDispositionStatusProviderProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.ISafeKidsIntegrationDispositionStatusProvider
    {
        internal SafeKidsIntegrationDispositionStatusProviderProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        SafeKidsIntegrationDisposition global::NorveVia.Platform.NativeInterop.Eka.Bl.ISafeKidsIntegrationDispositionStatusProvider.GetSafeKidsIntegrationDisposition() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ISafeKidsIntegrationDispositionStatusProvider.SetPreferredProduct(SafekidsPreferredProduct preferredProduct) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class SettingsControlFacadeProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.ISettingsControlFacade
    {
        internal SettingsControlFacadeProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.ISettingsControlFacade.Export(string settingsFileName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.ISettingsControlFacade.ExportParCtlAccount(string settingsFileName, string userId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.ISettingsControlFacade.ImportParCtlAccount(string settingsFileName, string userId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.ISettingsControlFacade.Upgrade(string settingsFileName, uint settingsUpgradeMode) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class SilentModeControllerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.ISilentModeController
    {
        internal SilentModeControllerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        ISilentModeGuard global::NorveVia.Platform.NativeInterop.Eka.Bl.ISilentModeController.EnterSilentMode() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class SilentModeGuardProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.ISilentModeGuard
    {
        internal SilentModeGuardProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ISilentModeGuard.Disable() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 3353981431u)]
    public sealed partial class StartupScenarioManagerEventsSubscription : global::NorveVia.Platform.NativeInterop.Eka.Bl.StartupScenarioManagerEvents
    {
        unsafe internal StartupScenarioManagerEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.Platform.NativeInterop;
    internal unsafe class TrialCodeProviderProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.ITrialCodeProvider
    {
        internal TrialCodeProviderProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.ITrialCodeProvider.GetTrialOrEmbeddedCode(string productType, ref string code) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.ITrialCodeProvider.ClearTrialCode(string productType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        string global::NorveVia.Platform.NativeInterop.Eka.Bl.IDefaultCodeInfoProvider.GetEncryptedDefaultCode(string productType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class UnremovableIncompatibleSoftwareHandlerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.IUnremovableIncompatibleSoftwareHandler
    {
        internal UnremovableIncompatibleSoftwareHandlerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        IList<string> global::NorveVia.Platform.NativeInterop.Eka.Bl.IUnremovableIncompatibleSoftwareHandler.GetUnremovableSoftware() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IUnremovableIncompatibleSoftwareHandler.Skip() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IUnremovableIncompatibleSoftwareHandler.Refresh() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class UpaoPeriodProviderProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.IUpaoPeriodProvider
    {
        internal UpaoPeriodProviderProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IUpaoPeriodProvider.IsInUpaoPeriod(out bool isInUpaoPeriod) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IUpaoPeriodProvider.IsAllowedShowCustomLicenseNotifications() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IUpaoPeriodProvider.ShowNotification() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System;
    using System.Collections.Generic;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class UserAccountInfoProviderProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.IUserAccountInfoProvider
    {
        internal UserAccountInfoProviderProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        string global::NorveVia.Platform.NativeInterop.Eka.Bl.IUserAccountInfoProvider.GetUserNameById(string userId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IList<string> global::NorveVia.Platform.NativeInterop.Eka.Bl.IUserAccountInfoProvider.GetAccountsIdList() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IUserAccountInfoProvider.CheckUserAccount(string userName, string password) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class VapmUserPermissionsCheckerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.IVapmUserPermissionsChecker
    {
        internal VapmUserPermissionsCheckerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IVapmUserPermissionsChecker.CanUpdateOrRemoveProduct(string productSid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention
{
    // No built file gives its sink (ExtendedUpdateStatusEvents); it attaches nothing.
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 2329790965u)]
    public sealed class ExtendedUpdateStatusEventsSubscription : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        unsafe internal ExtendedUpdateStatusEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }

        T global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface.QueryInterface<T>() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention
{
    // No built file gives its interface (IExtendedUpdateStatusProvider); the proxy takes it, and its members, once one does.
    internal unsafe class ExtendedUpdateStatusProviderProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal ExtendedUpdateStatusProviderProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention
{
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 1648830514u)]
    public sealed partial class OutdatedBlockingApplicationsMonitorEventsSubscription : global::NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.OutdatedBlockingApplicationsMonitorEvents
    {
        unsafe internal OutdatedBlockingApplicationsMonitorEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention
{
    using System;
    using System.Collections.Generic;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class OutdatedBlockingApplicationsMonitorProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IOutdatedBlockingApplicationsMonitor
    {
        internal OutdatedBlockingApplicationsMonitorProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IOutdatedBlockingApplicationsMonitor.GetBlockingApplications(uint product, ref IList<BlockingApplicationInfo> applications) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IOutdatedBlockingApplicationsMonitor.CloseBlockingApplication(uint product, ulong applicationId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IOutdatedBlockingApplicationsMonitor.TerminateAllBlockingApplications(uint product) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention
{
    // No built file gives its interface (IOutdatedProductUpdateLauncher); the proxy takes it, and its members, once one does.
    internal unsafe class OutdatedProductUpdateLauncherProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal OutdatedProductUpdateLauncherProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention
{
    // No built file gives its interface (IPatchManagementProductNotificationFeedback); the proxy takes it, and its members, once one does.
    internal unsafe class PatchManagementProductNotificationFeedbackProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal PatchManagementProductNotificationFeedbackProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention
{
    // No built file gives its interface (IPatchManagementRestrictionChecker); the proxy takes it, and its members, once one does.
    internal unsafe class PatchManagementRestrictionCheckerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal PatchManagementRestrictionCheckerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention
{
    // No built file gives its interface (IPatchManagementScanNotificationFeedback); the proxy takes it, and its members, once one does.
    internal unsafe class PatchManagementScanNotificationFeedbackProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal PatchManagementScanNotificationFeedbackProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention
{
    // No built file gives its sink (UnwantedBlockingApplicationsMonitorEvents); it attaches nothing.
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 4042073761u)]
    public sealed class UnwantedBlockingApplicationsMonitorEventsSubscription : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        unsafe internal UnwantedBlockingApplicationsMonitorEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }

        T global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface.QueryInterface<T>() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention
{
    // No built file gives its interface (IUnwantedBlockingApplicationsMonitor); the proxy takes it, and its members, once one does.
    internal unsafe class UnwantedBlockingApplicationsMonitorProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal UnwantedBlockingApplicationsMonitorProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention
{
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 2402039396u)]
    public sealed partial class WeakSettingsBlockingApplicationsMonitorEventsSubscription : global::NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.WeakSettingsBlockingApplicationsMonitorEvents
    {
        unsafe internal WeakSettingsBlockingApplicationsMonitorEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class WeakSettingsBlockingApplicationsMonitorProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IWeakSettingsBlockingApplicationsMonitor
    {
        internal WeakSettingsBlockingApplicationsMonitorProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IWeakSettingsBlockingApplicationsMonitor.GetBlockingApplications(uint weakSettingRuleId, ref IList<BlockingApplicationInfo> applications) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IWeakSettingsBlockingApplicationsMonitor.CloseBlockingApplication(uint weakSettingRuleId, ulong applicationId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IWeakSettingsBlockingApplicationsMonitor.TerminateAllBlockingApplications(uint weakSettingRuleId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.BlMock
{
    // No built file gives its interface (IHtmlStubProviderCommon); the proxy takes it, and its members, once one does.
    internal unsafe class HtmlStubProviderCommonProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal HtmlStubProviderCommonProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Kis
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using System;
    using System.Runtime.InteropServices;
    internal unsafe class TicketRefreshSchedulerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Kis.ITicketRefreshScheduler
    {
        internal TicketRefreshSchedulerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Kis.ITicketRefreshScheduler.SetProviderSiteVisited() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Details.Aliases;
    using NorveVia.Platform.NativeInterop.Details.VTable;
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using KlProduct = NorveVia.Platform.NativeInterop.Eka.Bl.KlProduct;
    using NorveVia.UI.Framework.Eka.NativeServices;
    // The native subscription object (IKlProductDownloadEventsSubscription, the factory's id), not a sink.
    internal unsafe class KlProductDownloadEventsSubscription : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloadEventsSubscription
    {
        internal KlProductDownloadEventsSubscription(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloadEventsSubscription.Subscribe(IKlProductDownloadEvents subscriber) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloadEventsSubscription.Unsubscribe(IKlProductDownloadEvents subscriber) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    using System;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using System.Runtime.InteropServices;
    internal unsafe class KsdeInstallationServiceProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKsdeInstallationService
    {
        internal KsdeInstallationServiceProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        KsdeInstallationState global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKsdeInstallationService.GetInstallationState() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKsdeInstallationService.StartDownload() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKsdeInstallationService.CancelDownload() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        int global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKsdeInstallationService.GetDownloadResult() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKsdeInstallationService.StartInstaller() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    // The native subscription object (IWiFiProtectionStateEventsSubscription, the factory's id), not a sink.
    internal unsafe class WiFiProtectionStateEventsSubscription : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IWiFiProtectionStateEventsSubscription
    {
        internal WiFiProtectionStateEventsSubscription(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.WiFiProtectionStateEvents global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IWiFiProtectionStateEventsSubscription.Subscribe() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IWiFiProtectionStateEventsSubscription.Unsubscribe(NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.WiFiProtectionStateEvents subscriber) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    using System;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class KisLicenseStatusCheckerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKisLicenseStatusChecker
    {
        internal KisLicenseStatusCheckerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKisLicenseStatusChecker.IsSuitableForKsde() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade;
    // The native subscription object (IKsdeLicenseEventsSubscription, the factory's id), not a sink.
    internal unsafe class KsdeLicenseEventsSubscription : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeLicenseEventsSubscription
    {
        internal KsdeLicenseEventsSubscription(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        KsdeLicenseEvents global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeLicenseEventsSubscription.Subscribe() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeLicenseEventsSubscription.Unsubscribe(KsdeLicenseEvents subscriber) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade;
    internal unsafe class KsdeProductControlProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeProductControl
    {
        internal KsdeProductControlProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeProductControl.IsInstalled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeProductControl.IsRunning() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeProductControl.Run(ProductRunParams @params) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeProductControl.ReinitializeFacade() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade;
    // The native subscription object (IKsdeVpnConnectionEventsSubscription, the factory's id), not a sink.
    internal unsafe class KsdeVpnConnectionEventsSubscription : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeVpnConnectionEventsSubscription
    {
        internal KsdeVpnConnectionEventsSubscription(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        KsdeVpnConnectionEvents global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeVpnConnectionEventsSubscription.Subscribe() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeVpnConnectionEventsSubscription.Unsubscribe(KsdeVpnConnectionEvents subscriber) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo
{
    using System;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class CloudInfoServiceProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo.ICloudInfoService
    {
        internal CloudInfoServiceProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo.ICloudInfoService.TryGetActual(ref NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo.ResponseV1 result) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo.ICloudInfoService.AsyncGet(NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo.ICloudInfoHandler handler) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo.ICloudInfoService.TryGetActualEx(ref NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo.ResponseV1 result) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Facade.Hips
{
    // No built file gives its interface (IAsyncFileInfoRequester); the proxy takes it, and its members, once one does.
    internal unsafe class AsyncFileInfoRequesterProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal AsyncFileInfoRequesterProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ksn
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class KsnStatusProviderProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Ksn.IKsnStatusProvider
    {
        internal KsnStatusProviderProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ksn.IKsnStatusProvider.IsKsnAvailable() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        NorveVia.Platform.NativeInterop.Eka.Ksn.KsnStatusEvent global::NorveVia.Platform.NativeInterop.Eka.Ksn.IKsnStatusProvider.Subscribe() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksn.IKsnStatusProvider.IsHipsRequestsFiltered() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksn.IKsnStatusProvider.IsUrlRequestsFiltered() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Statistics
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class StatisticsSendCheckerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Ksn.Statistics.IStatisticsSendChecker
    {
        internal StatisticsSendCheckerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ksn.Statistics.IStatisticsSendChecker.NeedToSend(string streamId, out IStatisticsSender sender) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Statistics
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class StatisticsSenderProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Ksn.Statistics.IStatisticsSender
    {
        internal StatisticsSenderProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksn.Statistics.IStatisticsSender.NeedToSend(string substreamId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksn.Statistics.IStatisticsSender.Send(EkaStruct statistics) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksn.Statistics.IStatisticsSender.SendAsBlob(IList<byte> statistics, UInt32 statisticsType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.TrustedCertificate
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class PurchaseCertificateCheckerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Ksn.TrustedCertificate.IPurchaseCertificateChecker
    {
        internal PurchaseCertificateCheckerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ksn.TrustedCertificate.IPurchaseCertificateChecker.Check(string url, string ipaddr, NorveVia.Platform.NativeInterop.Eka.Ksn.TrustedCertificate.CertificateType type, IList<NorveVia.Platform.NativeInterop.Eka.Ksn.TrustedCertificate.CertificateHolder> data, ref NorveVia.Platform.NativeInterop.Eka.Ksn.TrustedCertificate.CheckVerdict result) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksn.TrustedCertificate.IPurchaseCertificateChecker.IsPurchaseCertificateCheckerAvailable() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.NetworkServices.Mailer
{
    using NorveVia.Platform.NativeInterop.Details;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    internal unsafe class MailerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.NetworkServices.Mailer.IMailer
    {
        internal MailerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.NetworkServices.Mailer.IMailer.SendMail(IList<Recipient> recipients, string subject, string body, IList<Attachment> attachments) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.NetworkStateProvider
{
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 90630494u)]
    public sealed partial class InternetStateEventsSubscription : global::NorveVia.Platform.NativeInterop.Eka.NetworkStateProvider.InternetStateEvents
    {
        unsafe internal InternetStateEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.NetworkStateProvider
{
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 1060920228u)]
    public sealed partial class NetworkStateEventsSubscription : global::NorveVia.Platform.NativeInterop.Eka.NetworkStateProvider.NetworkStateEvents
    {
        unsafe internal NetworkStateEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools.JunkFiles
{
    using NorveVia.Platform.NativeInterop.Details;
    using System;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
    using System.Collections.Generic;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using ClientHandleId_t = System.UInt32;
    internal unsafe class JunkFileRepositoryProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.JunkFiles.IJunkFileRepository
    {
        internal JunkFileRepositoryProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.JunkFiles.IJunkFileRepository.HasMoreJunkFiles() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IJunkFileRepository.GetJunkFileAreas(ref IList<AreaInfo> areas) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IJunkFileRepository.GetJunkFiles(Area area, ref IList<FileEntry> files) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IJunkFileRepository.MarkAreaForCleanup(Area area, bool mark) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IJunkFileRepository.MarkFilesForCleanup(Area area, IList<uint> entryIds, bool mark) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IJunkFileRepository.Reset() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 3936230398u)]
    public sealed partial class LargeFilesUpdateEventsSubscription : global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.LargeFilesUpdateEvents
    {
        unsafe internal LargeFilesUpdateEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
    using System;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.Platform.NativeInterop.Details;
    internal unsafe class ApplicationControlSessionFactoryProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSessionFactory
    {
        internal ApplicationControlSessionFactoryProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        IApplicationControlSession global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSessionFactory.CreateLiveSession(IApplicationControlSessionCallback callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IApplicationControlSession global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSessionFactory.CreateIsolatedSession(IApplicationControlSessionCallback callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;
    internal unsafe class ApplicationControlSessionProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession
    {
        internal ApplicationControlSessionProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.Save() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.SaveAsync() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.GetApplicationStartStatus(ulong applicationId, ref SelfStartPermission permission) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.SetApplicationStartStatus(ulong applicationId, SelfStartPermission permission) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.SetApplicationsExclusions(IList<TrustedApplicationSettings> exclusions) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.TryGetApplication(ulong applicationId, out Application application) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IList<Application> global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.GetApplications() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.GetChildApplications(ulong parentId, out IList<Application> applications) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.TryGetResourceByName(uint root, string resourceName, out Resource resource) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.GetResource(uint resourceId, out Resource resource) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.GetInheritedRule(ulong applicationId, uint resourceId, int accessType, out Rule rule) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IList<Resource> global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.GetResources(WellKnownResource root) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.GetChildResources(uint parentId, out IList<Resource> resources) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.GetRule(ulong applicationId, uint resourceId, out Rule rule) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.GetRulesByFilter(RuleFilter ruleFilter, out IList<Rule> rules) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IList<Rule> global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.GetRules() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.SetRuleEnabled(uint ruleId, bool enable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.SetRulesEnabled(IList<uint> ruleIds, bool enable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.CleanUpApplications(out uint numberOfDeletedApplications) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.RegisterApplicationByPath(string path, out ulong newApplicationId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.CreateApplicationGroup(ulong parentId, string name) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.RenameApplicationGroup(ulong groupId, string name) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.RemoveApplication(ulong id) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.RemoveApplications(IList<ulong> ids) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.MoveApplication(ulong newParentId, ulong id) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.ProtectResource(uint id) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.UnProtectResource(uint id) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.CreateResourceCategory(uint parentId, string name, out uint newCategoryId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.UpdateResourceCategory(uint categoryId, string name) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.AddFileResource(uint categoryId, string name, FileResource data, out uint newResourceId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.UpdateFileResource(uint id, string name, FileResource data) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.AddRegistryResource(uint categoryId, string name, RegistryResource data) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.UpdateRegistryResource(uint id, string name, RegistryResource data) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.RemoveResource(uint id) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        uint global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.GetPermission(ulong applicationId, uint resourceId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        uint global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.GetInheritedPermission(ulong applicationId, uint resourceId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.GetApplicationPermissionsToAccessResourceTree(ulong applicationId, uint resourceRootId, out IList<Permission> permissions) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IList<Permission> global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.GetPermissionsToResourceAccessForApplicationTree(ulong applicationGroupId, uint resourceId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.AssignPermission(ulong applicationId, uint resourceId, uint permission) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.ResetApplicationSettings(ulong applicationId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.ResetApplicationGroupSettings(ulong applicationId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.ResetResourceSettings(uint resourceId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.ResetResourceCategorySettings(uint resourceId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IList<FirewallRuleTemplate> global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.GetRuleTemplates() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IList<FirewallRule> global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.GetRulesByApplicationId(ulong applicationId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IList<FirewallPacketRule> global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.GetPacketRules() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.CreatePacketRule(string name, RuleAction action, bool isEnabled, bool writeLog, PacketMatchSpecification spec) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.UpdatePacketRule(FirewallPacketRule rule) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.CreateFirewallRule(ulong applicationId, string name, RuleAction action, bool writeLog, PacketMatchSpecification spec) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.UpdateFirewallRule(FirewallRule rule) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.RemoveRule(uint ruleId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.RemoveRules(IList<uint> ruleIds) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession.MoveRule(uint ruleId, uint insertBeforeRuleId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
    using System;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.Platform.NativeInterop.Details;
    internal unsafe class ApplicationControlSettingsProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSettings
    {
        internal ApplicationControlSettingsProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSettings.SetSettings(Settings settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        Settings global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSettings.GetSettings() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
    using System;
    using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.Platform.NativeInterop.Details;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using ClientHandleId_t = System.UInt32;
    internal unsafe class ProcessControllerProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IProcessController
    {
        internal ProcessControllerProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IProcessController.Terminate(ulong processId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        IList<ProcessInfo> global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IProcessInfoProvider.GetProcessList() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IProcessInfoProvider.GetProcessInfo(ulong id, out ProcessInfo @out) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IProcessInfoProvider.GetProcessInfoByPid(long id, out ProcessInfo @out) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ProcessesRTInfo global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IProcessInfoProvider.GetProcessRTInfo(IList<ulong> id) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing
{
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 394907478u)]
    public sealed partial class PrimaryLicenseChangedEventsSubscription : global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.PrimaryLicenseChangedEvents
    {
        unsafe internal PrimaryLicenseChangedEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 24346462u)]
    public sealed partial class ProductFeatureProviderEventSubscription : global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductFeatureProviderEvent
    {
        unsafe internal ProductFeatureProviderEventSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Sw
{
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 256860134u)]
    public sealed partial class HeuristicInfoProviderEventsSubscription : global::NorveVia.Platform.NativeInterop.Eka.Sw.HeuristicInfoProviderEvents
    {
        unsafe internal HeuristicInfoProviderEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.Config
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using System;
    using System.Collections.Generic;
    internal unsafe class UpdatableExcludesViewProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.Config.IUpdatableExcludesView
    {
        internal UpdatableExcludesViewProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.Config.IUpdatableExcludesView.GetSslExcludes(out IList<SslExclude> excludes) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement
{
    using System;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class ApprovedPatchesProviderProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IApprovedPatchesProvider
    {
        internal ApprovedPatchesProviderProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IApprovedPatchesProvider.GetApprovedPatches(ref ApprovedPatchesData patchesData) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement
{
    using System;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class ApprovedPatchesWriterProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IApprovedPatchesWriter
    {
        internal ApprovedPatchesWriterProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IApprovedPatchesWriter.WriteApprovedPatches(ApprovedPatchesData patchesData) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement
{
    using System;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    internal unsafe class AvailablePatchesStorageProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IAvailablePatchesStorage
    {
        internal AvailablePatchesStorageProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IAvailablePatchesStorage.ReadAvailablePatches(ref AvailablePatchesData patchesData) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.BlMock.Kes
{
    // No built file gives its interface (IHtmlStubProvider); the proxy takes it, and its members, once one does.
    internal unsafe class HtmlStubProviderProxy : global::NorveVia.Platform.NativeInterop.Details.BaseProxy
    {
        internal HtmlStubProviderProxy(global::NativeLayouts.IObject* @object, global::NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
