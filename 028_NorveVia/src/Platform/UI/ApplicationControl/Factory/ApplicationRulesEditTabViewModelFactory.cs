/*
 * Builds the view models for each tab of the application rules editor, taking services from the
 * Unity container on every call and sharing one application-control session.
 * SetApplicationControlSession must run before the excludes, files-and-registry, permission and
 * network tabs are created, because those read the stored session; the group, file and history
 * tabs do not use it. For the two resource tabs the factory asks the session for flat resource
 * lists and this application's permission rules, links them into trees of ResourceViewModel nodes
 * and hands the tree to the tab. Camera and microphone nodes in the privileges tree are locked,
 * then passed through overridable hooks and an optional updater.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.MVVM.Extensions;
using NorveVia.Kis.UI.ApplicationControl.Enums;
using NorveVia.Kis.UI.ApplicationControl.Presentation;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.ApplicationControl.Service.Extensions;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
using NorveVia.Kis.UI.Presentation;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.Platform.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
using NorveVia.Platform.UI.Settings.Extensions;
using NorveVia.Platform.UI.Settings.ViewModel.Protection.ApplicationControl;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Platform.UI.ApplicationControl.Factory
{
    /// <inheritdoc cref="IApplicationRulesEditTabViewModelFactory" />
    public class ApplicationRulesEditTabViewModelFactory : IApplicationRulesEditTabViewModelFactory
    {
        /// <summary>
        /// Session shared by every view model and access rule this factory builds after
        /// SetApplicationControlSession; until that call it is null and the session-based methods
        /// cannot load resources.
        /// </summary>
        private IApplicationControlSession _session;

        public ApplicationRulesEditTabViewModelFactory(IUnityContainer unityContainer)
        {
            // The container is kept for the whole lifetime of the factory, and subclasses reach it
            // through the protected UnityContainer property.
            UnityContainer = Guard.EnsureArgumentIsNotNull(unityContainer, nameof(unityContainer));
        }

        /// <inheritdoc cref="IApplicationRulesEditTabViewModelFactory.SetApplicationControlSession" />
        public void SetApplicationControlSession(IApplicationControlSession session)
        {
            // The session is stored as given, so a later call replaces it only for view models
            // created after that call; earlier ones keep the instance they received.
            _session = session;
        }

        /// <inheritdoc cref="IApplicationRulesEditTabViewModelFactory.CreateGroupTabViewModel" />
        public ApplicationRulesEditGroupTabViewModel CreateGroupTabViewModel(Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Application application)
        {
            // The group tab needs only the application itself: no container service and no
            // session.
            return new ApplicationRulesEditGroupTabViewModel(application);
        }

        /// <inheritdoc cref="IApplicationRulesEditTabViewModelFactory.CreateFileTabViewModel" />
        public ApplicationRulesEditFileTabViewModel CreateFileTabViewModel(Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Application application)
        {
            // The services are resolved from the container on each call, as the network tab's navigator is.
            return new ApplicationRulesEditFileTabViewModel(
                application,
                UnityContainer.Resolve<global::NorveVia.Kis.UI.Services.Ksn.FileAdvisorService>(),
                UnityContainer.Resolve<global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationSecurityRatingProvider>(),
                UnityContainer.Resolve<global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationInfoProvider>(),
                UnityContainer.Resolve<global::NorveVia.Platform.UI.Ksn.ViewModel.FileAdvisorViewModelFactory>());
        }

        /// <inheritdoc cref="IApplicationRulesEditTabViewModelFactory.CreateExcludesTabViewModel" />
        public ApplicationRulesEditExcludesTabViewModel CreateExcludesTabViewModel(global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.ApplicationInfo applicationInfo)
        {
            // The excludes tab gets the stored session, so it must not be built before
            // SetApplicationControlSession has run.
            return new ApplicationRulesEditExcludesTabViewModel(
                applicationInfo,
                UnityContainer.Resolve<global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationInfoProvider>(),
                _session,
                UnityContainer.Resolve<global::NorveVia.Platform.UI.Shell.Services.IPlatformSettingsManager>(),
                UnityContainer.Resolve<global::NorveVia.Kis.UI.Services.IProductFeaturesProvider>(),
                UnityContainer.Resolve<global::NorveVia.Platform.UI.Shell.Services.ProductType>());
        }

        /// <inheritdoc cref="IApplicationRulesEditTabViewModelFactory.CreateHistoryTabViewModel" />
        public ApplicationRulesEditHistoryTabViewModel CreateHistoryTabViewModel(global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.ApplicationInfo applicationInfo)
        {
            // The history tab works from an ApplicationInfo rather than an Application, and its
            // only service is the report state provider.
            return new ApplicationRulesEditHistoryTabViewModel(
                applicationInfo,
                UnityContainer.Resolve<global::NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade.IReportStateProvider>());
        }

        /// <inheritdoc cref="IApplicationRulesEditTabViewModelFactory.CreateFilesAndRegistryRulesTabViewModel" />
        public ApplicationRulesEditFilesAndRegistryRulesTabViewModel CreateFilesAndRegistryRulesTabViewModel(Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Application application)
        {
            // The whole files-and-registry tree is built up front from session data, before the
            // tab view model exists.
            return new ApplicationRulesEditFilesAndRegistryRulesTabViewModel(_session, InitializeFilesAndRegistryResourceTree(application));
        }

        /// <inheritdoc cref="IApplicationRulesEditTabViewModelFactory.CreatePermissionTabViewModel" />
        public ApplicationRulesEditPermissionTabViewModel CreatePermissionTabViewModel(Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Application application, OptionalService<IPermissionTabViewModelUpdater> permissionTabViewModelUpdater)
        {
            // The privileges tree is built first so that the camera and microphone nodes exist
            // when the extra initialization looks for them.
            var resources = InitializePrivilegesTree(application);
            // This step changes nodes inside the tree in place, so it has to finish before the
            // tree is passed to the tab view model.
            AdditionalInitializePrivileges(resources, permissionTabViewModelUpdater);

            return new ApplicationRulesEditPermissionTabViewModel(_session, resources);
        }

        /// <inheritdoc cref="IApplicationRulesEditTabViewModelFactory.CreateNetworkRulesTabOverFacadeViewModel" />
        public ApplicationRulesEditNetworkRulesTabOverFacadeViewModel CreateNetworkRulesTabOverFacadeViewModel(Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Application application)
        {
            // A null application is rejected here, before the navigator is resolved and before its
            // Id could be read.
            Guard.ArgumentIsNotNull(application, nameof(application));

            var viewNavigator = UnityContainer.Resolve<IPlatformViewNavigator>();
            // The navigator's ShowEditApplicationNetworkRule method is handed over as a delegate
            // bound to the instance resolved on this call.
            return new ApplicationRulesEditNetworkRulesTabOverFacadeViewModel(_session, application, viewNavigator.ShowEditApplicationNetworkRule);
        }

        /// <summary>
        /// Выполняет дополнительную инициализацию прав приложения
        /// </summary>
        /// <param name="rootViewModel">Права</param>
        /// <param name="permissionTabViewModelUpdater">Обновитель на вкладке настроек</param>
        private void AdditionalInitializePrivileges(ResourceViewModel rootViewModel, OptionalService<IPermissionTabViewModelUpdater> permissionTabViewModelUpdater)
        {
            // Camera runs before audio, so when an updater is registered it sees the camera
            // privilege first.
            InitializeVideoCamSourcePrivilege(rootViewModel, permissionTabViewModelUpdater);
            InitializeAudioSourcePrivilege(rootViewModel ,permissionTabViewModelUpdater);
        }

        /// <summary>
        /// Инициализирует право видеокамер
        /// </summary>
        /// <param name="videoCamResource">Ресурс права</param>
        protected virtual void InitializeVideoCamSourcePrivilege(ResourceViewModel videoCamResource)
        {

        }

        /// <summary>
        /// Инициализирует право аудиоустройств
        /// </summary>
        /// <param name="audioResource">Ресурс права</param>
        protected virtual void InitializeAudioSourcePrivilege(ResourceViewModel audioResource)
        {

        }

        /// <summary>
        /// Контейнер Unity
        /// </summary>
        protected IUnityContainer UnityContainer { get; }

        #region private

        /// <summary>
        /// Отдельная инициализация права видеокамер, которая проверяет, возможно ли изменить данное право
        /// </summary>
        /// <param name="rootViewModel">Ресурс прав</param>
        /// <param name="permissionTabViewModelUpdater">Обновитель на вкладке настроек</param>
        private void InitializeVideoCamSourcePrivilege(ResourceViewModel rootViewModel, OptionalService<IPermissionTabViewModelUpdater> permissionTabViewModelUpdater)
        {
            // The tree is walked depth-first through Children, and the first node whose resource
            // is the video-camera source is used; any later match is ignored.
            var resource = rootViewModel.AsDepthFirst(parent => parent.Children)
                                        .FirstOrDefault(privilege => privilege.Resource == HipsResource.KLOpenVideoCamSource);

            // When the privileges tree has no camera node, nothing is locked and neither the hook
            // nor the updater is called.
            if (resource != null)
            {
                // Camera access is read-only unless the product's hook enables it. The updater,
                // when registered, receives the node as the hook left it.
                resource.IsEnabled = false;
                // Resolves to the protected virtual one-argument overload, which does nothing
                // here; a subclass can override it to enable the node again.
                InitializeVideoCamSourcePrivilege(resource);
                // The updater is optional, so the node is passed on only when a service has been
                // registered.
                if (permissionTabViewModelUpdater.IsAvailable)
                {
                    permissionTabViewModelUpdater.ServiceInstance.SetOpenVideoCamSourcePrivilege(resource);
                }
            }
        }

        /// <summary>
        /// Отдельная инициализация права аудиоустройств, которая проверяет, возможно ли изменить данное право
        /// </summary>
        /// <param name="rootViewModel">Ресурс прав</param>
        /// <param name="permissionTabViewModelUpdater">Обновитель на вкладке настроек</param>
        private void InitializeAudioSourcePrivilege(ResourceViewModel rootViewModel, OptionalService<IPermissionTabViewModelUpdater> permissionTabViewModelUpdater)
        {
            // Same depth-first search as for the camera, this time matching the audio source
            // resource.
            var resource = rootViewModel.AsDepthFirst(parent => parent.Children)
                .FirstOrDefault(privilege => privilege.Resource == HipsResource.KLOpenAudioSource);

            // No audio node means the tree stays unchanged and no hook or updater runs.
            if (resource != null)
            {
                // Microphone access is read-only unless the product's hook enables it. The updater,
                // when registered, receives the node as the hook left it.
                resource.IsEnabled = false;
                // Calls the empty protected virtual hook, which a subclass may override to enable
                // the node again.
                InitializeAudioSourcePrivilege(resource);
                if (permissionTabViewModelUpdater.IsAvailable)
                {
                    // The updater receives the node after the hook, with whatever IsEnabled value
                    // the hook left.
                    permissionTabViewModelUpdater.ServiceInstance.SetOpenAudioSourcePrivilege(resource);
                }
            }
        }

        /// <summary>
        /// Фабрика для создания странички. Вернет <see cref="ResourceViewModel"/>
        /// </summary>
        /// <param name="application"><see cref="Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Application"/></param>
        /// <param name="resource"><see cref="Resource"/></param>
        /// <param name="accessMask">Access маска</param>
        ResourceViewModel ResourceViewModelFactory(Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Application application, Resource resource, uint accessMask)
        {
            // The flag is the negation of the inheritance check, so it is true only for a
            // root-level resource group of an application whose parent is the root application
            // group.
            var registryManagementAvailable = !IsAbleToInheritPermission(application, resource);
            // Every node gets its own access rule tied to the shared session and the application
            // and resource ids, with the mask read from the permission dictionary.
            var accessRule = new AccessRuleViewModel(_session, application.Id, resource.Id, accessMask, registryManagementAvailable);

            // The tree node copies the resource id, name, type and path, and starts with an empty
            // Children list that the tree builders fill.
            return new ResourceViewModel(accessRule, resource.Id, resource.GetResourceType(), resource.Name, resource.GetPath());
        }

        /// <summary>
        /// Запрет на наследование для правила включен у:
        /// "Типы групп ресурсов"
        /// "Типы групп ресурсов в разделе Реестр" и "Типы групп файловых ресурсов"
        /// </summary>
        private bool IsAbleToInheritPermission(Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Application application, Resource resource)
        {
            // Only applications whose direct parent is the root application group count here;
            // deeper applications can always inherit.
            var isRootApplicationGroup = application.ParentId == HipsConstants.RootApplicationGroupId;
            // A resource counts as a root group when it is the root resource group itself or one
            // of its direct children; the synthetic container node qualifies through its ParentId.
            var isResourceRootGroup = resource.Id == HipsConstants.RootResourceGroupId || resource.ParentId == HipsConstants.RootResourceGroupId;

            // Example: parent is the root application group and resource.ParentId is the root
            // resource group, so both flags are true and the result is false; if either flag is
            // false the result is true.
            return !(isRootApplicationGroup && isResourceRootGroup);
        }

        /// <summary>
        /// Строит дерево
        /// </summary>
        /// <param name="resources">Ресурсы</param>
        /// <param name="permissionDictionary">Права</param>
        ResourceViewModel BuildResourceTree(IList<Resource> resources, IDictionary<uint, uint> permissionDictionary, Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Application application)
        {
            // Maps resource id to its node so that each later resource can find its parent in
            // constant time.
            var resourcesDictionary = new Dictionary<uint, ResourceViewModel>();

            // The first resource in the list is taken as the root; an empty list makes First
            // throw.
            var root = resources.First();
            // Each resource id must have an entry in the permission dictionary, otherwise the
            // indexer throws KeyNotFoundException.
            var rootViewModel = ResourceViewModelFactory(application, root, permissionDictionary[root.Id]);
            // Add throws on a duplicate id, so the resource list must not repeat ids.
            resourcesDictionary.Add(root.Id, rootViewModel);

            // Parents must appear before their children. Example: [10, 11 (parent 10), 12 (parent
            // 11)] gives 10 → 11 → 12, but if 12 came before 11 its parent would not yet be in the
            // map.
            foreach (var res in resources.Skip(1))
            {
                // Checks the parent-before-child order described above before the indexer on the
                // next line looks the parent up.
                Guard.Assert(resourcesDictionary.ContainsKey(res.ParentId), "resourcesDictionary.ContainsKey(res.ParentId)");
                var parentviewModel = resourcesDictionary[res.ParentId];

                // The child's access mask comes from the same dictionary, so its id must have a
                // rule as well.
                var item = ResourceViewModelFactory(application, res, permissionDictionary[res.Id]);
                resourcesDictionary.Add(res.Id, item);
                // Children keep the order of the input list, since each node is appended when it
                // is reached.
                parentviewModel.Children.Add(item);
            }

            // Only the root is returned; the rest of the tree is reachable through Children.
            return rootViewModel;
        }

        /// <summary>
        /// Инициализирует дерево файловых ресурсов и ресурсов в реестре.
        /// </summary>
        /// <param name="application">Приложение.</param>
        /// <returns>Возвращает инициализованное дерево.</returns>
        private ResourceViewModel InitializeFilesAndRegistryResourceTree(Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Application application)
        {
            // Element 0 of each list is treated as the root of its tree, both here and by First
            // inside BuildResourceTree, so each list must be non-empty.
            var registryResources = _session.GetResources(WellKnownResource.RegistryResourcesTreeRoot);
            var filesResources = _session. GetResources(WellKnownResource.FilesResourcesTreeRoot);

            // Rules are requested once per tree for the whole subtree under its root, not once per
            // resource.
            var registryRules = _session.GetApplicationPermissionsToAccessResourceTree(application.Id, registryResources[0].Id);
            var filesRules = _session.GetApplicationPermissionsToAccessResourceTree(application.Id, filesResources[0].Id);

            // ToDictionary throws if two rules share a ResourceId, so each resource has at most
            // one mask.
            var registryPermissions = registryRules.ToDictionary(rule => rule.ResourceId, rule => rule.AccessMask);
            var filesPermissions = filesRules.ToDictionary(rule => rule.ResourceId, rule => rule.AccessMask);

            // A synthetic container node with id 0 and no name, used only to hold the separate
            // trees as siblings under a single root.
            var resources = new Resource
            {
                Id = 0,
                ParentId = HipsConstants.RootResourceGroupId,
                Name = string.Empty
            };

            // The container gets a zero access mask, because it has no rule of its own in any
            // permission list.
            var resourceViewModel = ResourceViewModelFactory(application, resources, 0U);

            // Files come first and registry second, so children 0 and 1 of the container are
            // always these two trees.
            resourceViewModel.Children.Add(BuildResourceTree(filesResources, filesPermissions, application));
            resourceViewModel.Children.Add(BuildResourceTree(registryResources, registryPermissions, application));

            // The Word and Excel trees are optional and are appended after registry only when the
            // session reports them.
            TryAddOfficeGroupResources(WellKnownResource.WordResourcesTreeRoot, resourceViewModel, application);
            TryAddOfficeGroupResources(WellKnownResource.ExcelResourcesTreeRoot, resourceViewModel, application);

            return resourceViewModel;
        }

        /// <summary>
        /// Инициализирует дерево привилегий приложения.
        /// </summary>
        /// <param name="application">Приложение.</param>
        /// <returns>Возвращает инициализованное дерево.</returns>
        private ResourceViewModel InitializePrivilegesTree(Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Application application)
        {
            // The first privilege is the root of the privilege tree, which is why its id is used
            // to fetch the rules.
            var privileges = _session.GetResources(WellKnownResource.KLPrivileges);
            var privilege = privileges[0];
            var rules = _session.GetApplicationPermissionsToAccessResourceTree(application.Id, privilege.Id);
            // As with the resource tabs, a duplicate ResourceId in the rules would make
            // ToDictionary throw.
            var permissions = rules.ToDictionary(rule => rule.ResourceId, rule => rule.AccessMask);

            // The privilege tree is returned without a synthetic container, because it already has
            // one root.
            return BuildResourceTree(privileges, permissions, application);
        }

        /// <summary>
        /// Добавляет ресурсы группы ресурсов офиса.
        /// </summary>
        /// <param name="resourceType">Корневой предок.</param>
        /// <param name="resources">Дополняемые ресурсы.</param>
        /// <param name="application">Приложение.</param>
        private void TryAddOfficeGroupResources(WellKnownResource resourceType, ResourceViewModel resources, Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Application application)
        {
            // Unlike GetResources, the result may be empty, and the Any check below handles that
            // case.
            var resourceCommons = _session.TryGetResources(resourceType);
            IList<Permission> permissionsCommons = new List<Permission>();

            // When the office group is missing, the tree is left unchanged and no permission
            // request is made.
            if (resourceCommons.Any())
            {
                // Rules are requested for the subtree under the first returned resource, matching
                // the root chosen by BuildResourceTree.
                permissionsCommons = _session.GetApplicationPermissionsToAccessResourceTree(application.Id, resourceCommons[0].Id);
                var permissionDictCommons = permissionsCommons.ToDictionary(rule => rule.ResourceId, rule => rule.AccessMask);
                // The office tree is appended as another child of the container, after any trees
                // already added.
                resources.Children.Add(BuildResourceTree(resourceCommons, permissionDictCommons, application));
            }
        }

        #endregion
    }
}
