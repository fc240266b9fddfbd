using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions
{
    public partial class BrowseApplicationViewModel
    {
        /// <summary>
        /// The applications the product knows. Runs off the UI thread; a failed native query is traced and
        /// gives an empty list, as the application activity list does.
        /// </summary>
        private IEnumerable<ApplicationInfo> GetApplicationList()
        {
            var resultCode = _applicationInfoProvider.GetApplicationList(out var applications);
            if (!resultCode.IsSuccess() || applications == null)
            {
                Tracer.TraceWarning($"Can not get application list ({resultCode})");
                return Enumerable.Empty<ApplicationInfo>();
            }

            return applications;
        }
    }
}
