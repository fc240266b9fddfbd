/*
 * Makes a process row in a tree list by adding a child collection, an expansion state and a
 * system-process flag to the process view model. The children collection is supplied by the caller
 * and exposed as the same instance, so the caller fills it and the tree sees those changes
 * directly. The system-process flag is held in an AsyncReadOnlyField that starts from a path-only
 * estimate and raises a change notification through its callback.
 */
using System.Collections.ObjectModel;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Platform.NativeInterop.Structs.Hips;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.Helpers;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity
{
    public sealed class ProcessActivityTreeItem : ProcessActivityInfo, IExpandable
    {
        private readonly ObservableCollection<ProcessActivityTreeItem> _children;
        private readonly AsyncReadOnlyField<bool>                      _isSystemProcess;


        public ProcessActivityTreeItem(ProcessInfo processInfo, ApplicationInfoViewModel applicationInfoViewModel,
                                       ApplicationManagerService applicationManager, ModuleOsPartChecker moduleOsPartChecker,
                                       ObservableCollection<ProcessActivityTreeItem> children) : base(processInfo, applicationInfoViewModel, applicationManager)
        {
            Guard.ArgumentIsNotNull(moduleOsPartChecker, nameof(moduleOsPartChecker));
            Guard.ArgumentIsNotNull(children, nameof(children));

            _children = children;

            // The full check is true when the application is the null placeholder, has a system
            // application id, or has module signature info that the OS-part checker accepts
            // together with its path; with no signature info LiftToNullable yields null and
            // GetValueOrDefault turns that into false. The last argument is the path-only estimate
            // from IsModuleProbablyPartOfOs.
            _isSystemProcess = AsyncReadOnlyField<bool>.FromSync(
                                                                 () => ApplicationInfo == ApplicationInfoViewModel.NullApplicationInfoViewModel ||
                                                                       ApplicationInfo.ApplicationId.IsSystemApplicationId() ||
                                                                       ApplicationInfo.GetModuleSignatureInfoOption()
                                                                                      .LiftToNullable(moduleSignatureInfo =>
                                                                                                               moduleOsPartChecker.IsModulePartOfOs(
                                                                                                                                                    ApplicationInfo.Path,
                                                                                                                                                    moduleSignatureInfo)).GetValueOrDefault(),
                                                                 () => RaisePropertyChanged(IsSystemProcessPropertyName),
                                                                 moduleOsPartChecker.IsModuleProbablyPartOfOs(ApplicationInfo.Path));
        }

        public ObservableCollection<ProcessActivityTreeItem> Children      => _children;
        public bool                                           IsSystemProcess => _isSystemProcess.Value;

        /// <summary>
        /// Exposes the property name statically so outside code can match PropertyChanged events
        /// for this flag without writing the string itself.
        /// </summary>
        public static string IsSystemProcessPropertyName => nameof(IsSystemProcess);

        /// <summary>
        /// Plain auto-property with no change notification, so setting it from code does not update
        /// bindings.
        /// </summary>
        public bool IsExpanded { get; set; }
    }
}
