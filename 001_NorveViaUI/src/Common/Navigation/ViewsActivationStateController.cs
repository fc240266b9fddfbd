using System;
using System.Linq;
using System.Windows;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Performance;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.UiKit.Navigation;
using Prism.Regions;

namespace NorveVia.UI.Common.Navigation
{
    /// <inheritdoc />
    public sealed class ViewsActivationStateController : ViewsActivationStateControllerBase
    {
        /// <inheritdoc />
        public ViewsActivationStateController(ViewActivationStateRegistry viewActivationStateRegistry)
            : base(viewActivationStateRegistry)
        {
        }

        /// <inheritdoc />
        protected override void DoActionWithActivationAwareChildren(object? item, Action<IActivationAware> invocation)
        {
            // Non-visual items carry no region manager and cannot host nested views.
            if (item is not DependencyObject target)
            {
                return;
            }
            
            IRegionManager? regionManager = RegionManager.GetRegionManager(target);
            if (regionManager == null)
            {
                // Falls back to the nearest visual ancestor that has a region manager attached.
                regionManager = target.TraverseVisualParents().Select(RegionManager.GetRegionManager).FirstOrDefault(manager => manager != null);
            }

            if (regionManager == null)
            {
                return;
            }

            // Регион, который сам является родительским регионом, может не находиться в визуальном дереве. Поэтому каждый активный регион
            // проверяется на то, что он является родительским для нашего региона.
            DependencyObject[] nestedViews = regionManager.Regions.Where(r => !r.Views.Contains(target))
                                                          .SelectMany(o => o.ActiveViews)
                                                          .OfType<DependencyObject>()
                                                          .Where(view => view.TraverseVisualParents().Any(parent => target == parent)).ToArray();

            // Если в регионе открыто окно на визуальном, например, лейблы тоже напрямую открываются в регионе, то нужно отправить сигнал
            // и в их сторону
            foreach(DependencyObject child in nestedViews) DoActionWithActivationAwareView(child, invocation);
        }
    }
}
