/*
 * Builds ApplicationInfoViewModel instances that share one set of injected providers, services and
 * an optional application-control handle. The constructor checks its dependencies. Only when the
 * product reports the enterprise application control feature does it read the lazy
 * IApplicationControl and store it as Some; otherwise the handle stays None. The id-based overload
 * looks up the application info and falls back to the shared null view model when the lookup
 * yields nothing. The other two overloads wrap info they are given directly, one of them adding a
 * launch chain and parent view models.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;
using NorveVia.Kis.UI.Logic.Factory;
using NorveVia.Kis.UI.Services.Ksn;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Threading;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.ApplicationControl;

namespace NorveVia.Kis.UI.Services.Factory;

public sealed class ApplicationInfoViewModelFactory
{
  /// <summary>
  ///   The constructor.
  ///   <param name="applicationInfoProvider">The application info provider. It should be not null.</param>
  ///   <param name="moduleInfoProvider">The module info provider. It should be not null.</param>
  ///   <param name="moduleKsnInfoProvider">The KSN info provider. It should be not null.</param>
  ///   <param name="applicationManagerService">The application manager service. It should be not null.</param>
  ///   <param name="asyncLazyFactory">The async or lazy execution provider. It should be not null.</param>
  ///   <param name="applicationControlFactory">The application control service.</param>
  ///   <param name="productFeatures">The product features provider.</param>
  /// </summary>
  public ApplicationInfoViewModelFactory(IApplicationInfoProvider applicationInfoProvider,
                                         IModuleInfoProvider moduleInfoProvider,
                                         ModuleKsnInfoProvider moduleKsnInfoProvider,
                                         ApplicationManagerService applicationManagerService,
                                         AsyncLazyFactory asyncLazyFactory,
                                         Lazy<IApplicationControl> applicationControlFactory,
                                         IProductFeaturesProvider productFeatures)
  {
    // Every argument is checked here, including applicationControlFactory and productFeatures,
    // even though neither is kept as a field; they are used only inside this constructor.
    applicationInfoProvider.ArgumentIsNotNull();
    moduleInfoProvider.ArgumentIsNotNull();
    moduleKsnInfoProvider.ArgumentIsNotNull();
    applicationManagerService.ArgumentIsNotNull();
    asyncLazyFactory.ArgumentIsNotNull();
    applicationControlFactory.ArgumentIsNotNull();
    productFeatures.ArgumentIsNotNull();

    _applicationInfoProvider = applicationInfoProvider;
    _moduleInfoProvider = moduleInfoProvider;
    _moduleKsnInfoProvider = moduleKsnInfoProvider;
    _applicationManagerService = applicationManagerService;
    _asyncLazyFactory = asyncLazyFactory;

    // The lazy's Value is read only inside this branch, so IApplicationControl is created only
    // when the feature is available. Without the feature, the field keeps its None initializer,
    // and every view model this factory builds receives None.
    if (productFeatures.IsFeatureAvailable(FeatureId.EnterpriseApplicationControl))
    {
      _applicationControl = Option.Some(applicationControlFactory.Value);
      Tracer.TraceInformation("EAC is available, IApplicationControl is requested");
    }
  }

  public ApplicationInfoViewModel CreateApplicationInfoViewModel(ulong applicationId)
  {
    // Lift runs the ApplicationInfo overload only when the lookup produced info, and
    // UnwrapOrCreate supplies NullApplicationInfoViewModel otherwise. An unknown id therefore
    // yields the shared null view model instead of a constructed one.
    return _applicationInfoProvider.TryGetApplicationInfo(applicationId)
                                   .Lift(CreateApplicationInfoViewModel)
                                   .UnwrapOrCreate(() => ApplicationInfoViewModel.NullApplicationInfoViewModel);
  }

  public ApplicationInfoViewModel CreateApplicationInfoViewModel(ApplicationInfo applicationInfo)
  {
    // Every view model built this way gets the same shared dependency instances and no launch
    // chain or parents.
    return new ApplicationInfoViewModel(applicationInfo,
                                        _moduleInfoProvider,
                                        _moduleKsnInfoProvider,
                                        _applicationManagerService,
                                        _asyncLazyFactory,
                                        _applicationControl);
  }

  public ApplicationInfoViewModel CreateApplicationInfoViewModel(ApplicationInfo applicationInfo,
                                                                 ApplicationLaunchChain applicationLaunchChain,
                                                                 IEnumerable<ApplicationInfoViewModel> parents)
  {
    // Same shared dependencies as the single-argument overload, with the launch chain and parent
    // view models passed straight through.
    return new ApplicationInfoViewModel(applicationInfo,
                                        _moduleInfoProvider,
                                        _moduleKsnInfoProvider,
                                        _applicationManagerService,
                                        _asyncLazyFactory,
                                        _applicationControl,
                                        applicationLaunchChain,
                                        parents);
  }

  /// <summary>
  /// Shared tracer under the ApplicationControl component name, used only to log that the
  /// application control handle was requested.
  /// </summary>
  private static readonly ComponentTracer Tracer = ComponentTracer.Get("ApplicationControl");
  private readonly IApplicationInfoProvider _applicationInfoProvider;
  private readonly IModuleInfoProvider _moduleInfoProvider;
  private readonly ModuleKsnInfoProvider _moduleKsnInfoProvider;
  private readonly ApplicationManagerService _applicationManagerService;
  private readonly AsyncLazyFactory _asyncLazyFactory;
  /// <summary>
  /// Starts as None and is replaced only in the constructor when the enterprise feature is
  /// available.
  /// </summary>
  private readonly Option<IApplicationControl> _applicationControl = Option<IApplicationControl>.None;
}
