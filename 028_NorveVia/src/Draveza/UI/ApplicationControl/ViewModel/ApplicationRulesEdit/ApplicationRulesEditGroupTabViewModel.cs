/*
 * Group tab of the rules editor, which shows the name of the passed application as GroupName.
 */
using System.Windows.Threading;
using JetBrains.Annotations;
using NorveVia.Kis.UI.ApplicationControl.Enums;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;
using NorveVia.Kis.UI.Services.Ksn;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Reports.Model.ApplicationControl;
using NorveVia.UI.Platform.Services.ApplicationControl;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    public sealed class ApplicationRulesEditGroupTabViewModel : BaseViewModel
    {
        public ApplicationRulesEditGroupTabViewModel([NotNull] global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Application application)
        {
            // The null check runs before the name is read, so a null application is caught here
            // and never dereferenced.
            Guard.ArgumentIsNotNull(application, nameof(application));

            // The name is copied once, and GroupName raises no change notification, so a later
            // change to the application's name does not reach the view.
            GroupName = application.Name;
        }

        public string GroupName { get; private set; }
    }
}
