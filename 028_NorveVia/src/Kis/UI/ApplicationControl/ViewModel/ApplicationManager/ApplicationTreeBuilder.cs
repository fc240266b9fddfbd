using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.ApplicationControl.Service.ApplicationManager;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;

/// <summary>
/// Builds the application tree from the flat list a session returns: one ApplicationWrapper per
/// record, each under the record its ParentId names.
/// </summary>
public sealed class ApplicationTreeBuilder
{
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
