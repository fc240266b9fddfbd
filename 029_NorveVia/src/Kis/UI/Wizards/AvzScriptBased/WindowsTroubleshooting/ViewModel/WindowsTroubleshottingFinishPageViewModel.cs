/*
 * Sealed finish page view model that adds no members of its own. It forwards the injected tweaker
 * and lifecycle operations to FinishPageViewModel and carries the UiEventStatistics attribute.
 */
using NorveVia.Kis.UI.Wizards.AvzScriptBased.Common.Service;
using NorveVia.Kis.UI.Wizards.AvzScriptBased.Common.ViewModel;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Common.ViewModel;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Logs;
using NorveVia.UI.Core.Logs.Factory;
using NorveVia.UI.Core.Logs.Log4Net.Config;
using NorveVia.UI.Core.MVVM;
using NorveVia.UI.Core.MVVM.ViewModel;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Balloons;
using NorveVia.UI.Platform.Services.OperationState;
using NorveVia.UI.Platform.Services.Progress;
using NorveVia.UI.Platform.Services.Tasks;
using NorveVia.UI.Platform.Services.Tasks.Settings;
using NorveVia.UI.Platform.Services.Tasks.Statistics;
using NorveVia.UI.UiKit.Actions.BasicActions;
using NorveVia.UI.UiKit.Actions.Composites;
using NorveVia.UI.UiKit.Actions.Core;
using NorveVia.UI.UiKit.Aggregates;
using NorveVia.UI.UiKit.Text;

namespace NorveVia.Kis.UI.Wizards.AvzScriptBased.WindowsTroubleshooting.ViewModel
{
    /// <summary>
    /// Because the class is sealed, any change to finish-page behavior belongs in
    /// FinishPageViewModel or in the dependencies injected here.
    /// </summary>
    [UiEventStatistics]
    public sealed class WindowsTroubleshottingFinishPageViewModel : FinishPageViewModel
    {
        /// <summary>
        /// Both dependencies pass through to the base unchanged, so the IAvzSecurityTweaker the
        /// container supplies decides which tweaker the inherited finish logic works with.
        /// </summary>
        public WindowsTroubleshottingFinishPageViewModel(IAvzSecurityTweaker         avzSecurityTweaker, 
                                                         SystemLifecycleOperations   systemLifecycleOperations) 
            : base(avzSecurityTweaker, systemLifecycleOperations)
        {}
    }
}
