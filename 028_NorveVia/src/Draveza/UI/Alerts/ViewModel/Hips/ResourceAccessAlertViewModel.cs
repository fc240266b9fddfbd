/*
 * Shows a HIPS alert about access to a resource such as a file or registry key, built on the
 * shared HIPS base. It exposes the resource group path as an ordered list of names, with the
 * resource name taken from the last path entry. For registry keys it adds the object name carried
 * in the action data. A command opens the resource manager at the last group in the path.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Alerts.Services;
using NorveVia.Kis.UI.ApplicationControl.Model;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.UI.Platform.Services.Threats;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using NorveVia.Kis.UI.Services.ApplicationControl;

namespace NorveVia.Kis.UI.Alerts.ViewModel.Hips
{
    // Option<T> stands in NorveVia.UI.Core too; the one meant here is the eka one.
    using NorveVia.UI.Framework.Eka.Optional;

    public sealed class ResourceAccessAlertViewModel : HipsAlertViewModelBase
    {
        public ResourceAccessAlertViewModel(IParameterizedAlertContext<HipsAskObjectAction> parameterizedAlertContext,
            InfoByUniquePidProvider infoByPidProvider, ProcessTree processTree, IViewNavigator viewNavigator, OpenUrlInDefaultBrowser openUrlInDefaultBrowser, 
            System.Func<IThreatUrlProvider> productUrlProvider, ThreatsOperations threatsOperations, 
            IApplicationControlViewLauncher appControlViewLauncher, InformationCommandFactory informationCommandFactory)
            : base(parameterizedAlertContext, infoByPidProvider, processTree, viewNavigator, openUrlInDefaultBrowser, productUrlProvider, threatsOperations, appControlViewLauncher, informationCommandFactory)
        {
            AlertTracer.TraceProcessingDebug(parameterizedAlertContext, "Classification: ResourceAccessAlert");

            // Names are taken in ResGroupPath order and filled once into a read-only collection.
            ResourceGroupPath = new ReadOnlyObservableCollection<string>(
                new ObservableCollection<string>(HipsAskObjectAction.ResGroupPath.Select(treeItemInfo => treeItemInfo.sName)));
            // IsResourceValueDefined becomes true only when TryGetResourceValue returns a value.
            // Otherwise ResourceValue is an empty string.
            ResourceValue = TryGetResourceValue(parameterizedAlertContext.RequestParameter).Do(_ => IsResourceValueDefined = true).GetStringOrEmpty();
            // Last() throws when ResGroupPath is empty, so the action must carry at least one path
            // entry.
            ResourceName = HipsAskObjectAction.ResGroupPath.Last().sName;

            // Each time the command runs, it reads the group id from the last path entry and
            // passes it as a uint.
            OpenResourceManagerCommand = new DelegateCommand(() => viewNavigator.ShowResourcesManagerWindow((uint) HipsAskObjectAction.ResGroupPath.Last().nID));
        }

        public bool IsCreateOperation { get { return Action == EventAction.Create; } }

        public ReadOnlyObservableCollection<string> ResourceGroupPath { get; private set; }

        public string ResourceValue { get; private set; }

        public bool IsResourceValueDefined { get; private set; }

        public string ResourceName { get; private set; }

        public ICommand OpenResourceManagerCommand { get; private set; }

        public AccessedObjectType AccessedObjectType
        {
            get
            {
                // Only File and RegKey have their own kinds. Every other object type maps to
                // Other.
                switch (ObjectType)
                {
                    case ObjectType.File:
                        return AccessedObjectType.File;
                    case ObjectType.RegKey:
                        return AccessedObjectType.Registry;
                    default:
                        return AccessedObjectType.Other;
                }
            }
        }

        private static Option<string> TryGetResourceValue(HipsAskObjectAction hipsAskObjectAction)
        {
            // Only registry-key actions yield a value. ObjectType is stored as a uint, so the enum
            // is cast for the comparison.
            if (hipsAskObjectAction.ObjectType != (uint) ObjectType.RegKey)
            {
                return Option.None<string>();
            }

            // Null Data is logged as a warning and treated as having no value.
            if (hipsAskObjectAction.Data == null)
            {
                AlertTracer.TraceProcessingWarning(hipsAskObjectAction, "Empty Data value");
                return Option.None<string>();
            }

            // Data must hold an AdditionalObjInfo. Any other type makes this cast throw
            // InvalidCastException.
            AdditionalObjInfo additionalObjInfo = (AdditionalObjInfo) hipsAskObjectAction.Data;
            return Option.FromReference(additionalObjInfo.ObjectName);
        }
    }
}
