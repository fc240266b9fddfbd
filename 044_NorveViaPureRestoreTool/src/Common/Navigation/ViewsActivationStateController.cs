using System;
using System.Linq;
using System.Windows;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Extensions;
using Prism.Regions;

namespace NorveVia.Pure.RestoreTool.Common.Navigation
{
    /// <summary>
    /// Контроллер состояния активности. Контролирует состояние активности представлений.
    /// </summary>
    public class ViewsActivationStateController : ViewsActivationStateControllerBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ViewsActivationStateController"/> class.
        /// </summary>
        /// <param name="viewsActivationStateRegistry">Реестр представлений с учётом их состояния активности.</param>
        public ViewsActivationStateController(ViewsActivationStateRegistry viewsActivationStateRegistry)
            : base(viewsActivationStateRegistry)
        {
        }

        /// <summary>
        /// Выполнить действие над видимыми дочерними <see cref="IActivationAware"/> представлениями объекта.
        /// </summary>
        /// <param name="item">Объект типа <see cref="DependencyObject"/>.</param>
        /// <param name="invocation">Действие над <see cref="IActivationAware"/> представлениями.</param>
        protected override void DoActionWithActivationAwareChildren(object item, Action<IActivationAware> invocation)
        {
            // Non-DependencyObject items have no region manager and are skipped.
            if (!(item is DependencyObject target))
            {
                return;
            }

            IRegionManager? regionManager = RegionManager.GetRegionManager(target);
            if (regionManager == null)
            {
                // The search falls back to the nearest visual ancestor that has a region manager.
                regionManager = target.TraverseVisualParents()
                    .Select(RegionManager.GetRegionManager)
                    .FirstOrDefault(manager => manager != null);
            }

            if (regionManager == null)
            {
                return;
            }

            // Regions that host the target itself are excluded, so the action reaches only nested
            // views and never the target or its siblings.
            DependencyObject[] activeViews = regionManager.Regions
                .Where(r => !r.Views.Contains(target))
                .SelectMany(o => o.ActiveViews)
                .OfType<DependencyObject>()
                .Where(view => view.TraverseVisualParents().Any(parent => target == parent))
                .ToArray();

            foreach (DependencyObject view in activeViews)
            {
                DoActionWithActivationAwareView(view, invocation);
            }
        }
    }
}
