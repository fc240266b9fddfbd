using System.Collections.Concurrent;
using System.Threading.Tasks;
using System.Windows.Media;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;
using NorveVia.Kis.UI.Services.Ksn;
using NorveVia.Kis.UI.Services.Statistics;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.UI.Common.Threading;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.ApplicationControl;

namespace NorveVia.Kis.UI.Services.ApplicationControl;

/// <summary>
/// The details of an application that do not change while its window is open: icon, signature,
/// KSN popularity, this year's traffic and module info. Each value is read off the UI thread; module
/// info is read once per id and shared by every caller.
/// </summary>
public sealed class ApplicationStaticInfoProvider
{
    private readonly IModuleInfoProvider _moduleInfoProvider;
    private readonly ModuleKsnInfoProvider _moduleKsnInfoProvider;
    private readonly FirewallStatisticsService _firewallStatisticsService;
    private readonly AsyncLazyFactory _asyncLazyFactory;
    private readonly ConcurrentDictionary<ulong, Task<Option<ModuleInfo>>> _moduleInfoTasks = new();

    public ApplicationStaticInfoProvider(IModuleInfoProvider moduleInfoProvider,
                                         ModuleKsnInfoProvider moduleKsnInfoProvider,
                                         FirewallStatisticsService firewallStatisticsService,
                                         AsyncLazyFactory asyncLazyFactory)
    {
        Guard.ArgumentIsNotNull(moduleInfoProvider);
        Guard.ArgumentIsNotNull(moduleKsnInfoProvider);
        Guard.ArgumentIsNotNull(firewallStatisticsService);
        Guard.ArgumentIsNotNull(asyncLazyFactory);

        _moduleInfoProvider = moduleInfoProvider;
        _moduleKsnInfoProvider = moduleKsnInfoProvider;
        _firewallStatisticsService = firewallStatisticsService;
        _asyncLazyFactory = asyncLazyFactory;
    }

    public AsyncLazy<ImageSource> GetFileIcon(ApplicationWrapper applicationWrapper) =>
        _asyncLazyFactory.Create(() => IconRetriever.GetIcon(applicationWrapper.Name), IconRetriever.DefaultApplicationIconSmall);

    public AsyncLazy<uint> GetKsnUserCount(ApplicationWrapper applicationWrapper) =>
        _asyncLazyFactory.Create(() => _moduleKsnInfoProvider.TryGetKsnInfo(applicationWrapper).LiftToNullable(ksnInfo => ksnInfo.WocInfo.UsersCount) ?? 0u);

    public AsyncLazy<Option<ModuleSignatureInfo>> GetModuleSignatureInfo(ApplicationWrapper applicationWrapper) =>
        _asyncLazyFactory.Create(() => _moduleInfoProvider.TryGetModuleSignatureInfo(applicationWrapper.ApplicationId), Option<ModuleSignatureInfo>.None);

    public AsyncLazy<FirewallStatisticsService.TrafficCount> GetTrafficCount(ulong applicationId) =>
        _asyncLazyFactory.Create(() => _firewallStatisticsService.GetApplicationTrafficCounters(applicationId));

    public Task<Option<ModuleInfo>> GetModuleInfoAsync(ulong applicationId) =>
        _moduleInfoTasks.GetOrAdd(applicationId, id => Task.Run(() => _moduleInfoProvider.TryGetModuleInfo(id)));
}
