using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.ApplicationControl.Service.ApplicationManager;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager.Notifications;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;

/// <summary>
/// Builds the application tree from the flat list a session returns: one ApplicationWrapper per
/// record, each under the record its ParentId names; and the application manager's tree of
/// items over it.
/// </summary>
public sealed class ApplicationTreeBuilder
{
    private readonly ApplicationStaticInfoProvider _applicationStaticInfoProvider;
    private readonly ProductApplicationRecognizer _productApplicationRecognizer;

    public ApplicationTreeBuilder(ApplicationStaticInfoProvider applicationStaticInfoProvider,
        ProductApplicationRecognizer productApplicationRecognizer)
    {
        _applicationStaticInfoProvider = Guard.EnsureArgumentIsNotNull(applicationStaticInfoProvider);
        _productApplicationRecognizer = Guard.EnsureArgumentIsNotNull(productApplicationRecognizer);
    }

    /// <summary>
    /// The wrapper tree shown as tree items: a group right under the root group is a restriction
    /// group, any other group a group, everything else an application. Each wrapper gets one item.
    /// </summary>
    public ITreeModel BuildApplicationTreeItems(ITreeModel applicationTree, IApplicationControlSession session,
        IApplicationControlSessionFactory sessionFactory, IPlatformViewNavigator viewNavigator,
        ConfirmationRequest<SystemApplicationChangesConfirmation> systemApplicationChangesConfirmationRequest,
        InteractionRequest applicationWasMovedOrRemovedNotification) =>
        applicationTree.SelectWhere<ApplicationWrapper, ApplicationTreeItem>(wrapper => wrapper.IsGroup
                ? new ApplicationGroupViewModel(wrapper, session, sessionFactory,
                    wrapper.IsRootGroup ? ApplicationTreeItemType.RestrictionGroup : ApplicationTreeItemType.Group)
                : new ApplicationViewModel(wrapper, session, sessionFactory, _applicationStaticInfoProvider,
                    _productApplicationRecognizer, viewNavigator, systemApplicationChangesConfirmationRequest,
                    applicationWasMovedOrRemovedNotification),
            _ => true);

    /// <summary>
    /// The top nodes are the records whose parent is not in the list (or is themselves). A single
    /// top node is the tree itself (its children are the rows, as ApplicationWrapper shows them);
    /// otherwise the top nodes are the rows.
    /// </summary>
    public static ITreeModel BuildApplicationTree(IEnumerable<Application> applications)
    {
        Guard.ArgumentIsNotNull(applications);

        var list = applications.ToList();
        var ids = new HashSet<ulong>(list.Select(application => application.Id));
        var childrenByParentId = list.ToLookup(application => application.ParentId);

        var topNodes = list
            .Where(application => application.ParentId == application.Id || !ids.Contains(application.ParentId))
            .Select(application => Build(application, Option.None<ApplicationWrapper>(), childrenByParentId))
            .ToList();

        ApplicationManagerTracer.TraceInformation("Built application tree of {0} records, {1} top nodes", list.Count,
            topNodes.Count);

        return topNodes.Count == 1 ? topNodes[0] : new WrapperForest(topNodes);
    }

    private static ApplicationWrapper Build(Application application, Option<ApplicationWrapper> parentOption,
        ILookup<ulong, Application> childrenByParentId)
    {
        var wrapper = new ApplicationWrapper(application, parentOption);
        foreach (var child in childrenByParentId[application.Id].Where(child => child.Id != application.Id))
        {
            wrapper.AddChild(Build(child, Option.Some(wrapper), childrenByParentId));
        }

        return wrapper;
    }

    private sealed class WrapperForest : EnumerableToTreeModelAdapter
    {
        public WrapperForest(IEnumerable roots) : base(roots)
        {
        }

        public override IEnumerable GetChildren(object parent) => ((ApplicationWrapper)parent).Children;
    }
}
