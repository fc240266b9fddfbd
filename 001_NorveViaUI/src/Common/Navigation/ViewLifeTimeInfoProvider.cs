/*
 * Extension methods that read a view's region lifetime flags through
 * FrameworkElementActionExecutor from the view or its context object.
 */
using NorveVia.UI.Core.Wpf;
using Prism.Regions;
using System.Collections.Generic;

namespace NorveVia.UI.Common.Navigation
{
    public static class ViewLifeTimeInfoProvider
    {
        public static bool ShouldKeepAlive(this object view)
        {
            // When no value is found, KeepAlive falls back to false.
            return FrameworkElementActionExecutor.GetNullableValueFromElementOrContext<IRegionMemberLifetime, bool>(view,
                viewOrViewModel => viewOrViewModel.KeepAlive).GetValueOrDefault();
        }

        public static bool ShouldKeepInHistory(this object view)
        {
            // Without a value, views stay in history by default.
            return FrameworkElementActionExecutor.GetNullableValueFromElementOrContext<IRegionMemberHistoryLifetime, bool>(view,
                viewOrViewModel => viewOrViewModel.ShouldKeepInHistory).GetValueOrDefault(true);
        }
    }
}
