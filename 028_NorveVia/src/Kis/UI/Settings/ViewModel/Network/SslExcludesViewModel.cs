using System.Collections.Generic;
using System.Collections.ObjectModel;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.Config;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Settings.ViewModel.Network
{
    /// <summary>
    /// The special websites list: the domains the traffic monitor does not decrypt, as the product's
    /// SSL exclusions view gives them. Read once, as the incompatible websites list is; the user does
    /// not edit it.
    /// </summary>
    public class SslExcludesViewModel : BaseViewModel
    {
        public SslExcludesViewModel(ISslExcludesView sslExcludesView)
        {
            Guard.ArgumentIsNotNull(sslExcludesView);

            ResultCode result = sslExcludesView.GetSslExcludes(out IList<string> excludes);
            if (result.IsSuccess() && excludes != null)
            {
                SslExcludesList = new ObservableCollection<string>(excludes);
            }
            else
            {
                Tracer.TraceError($"Failed to get SSL excludes: {result}");
                SslExcludesList = new ObservableCollection<string>();
            }
        }

        public ObservableCollection<string> SslExcludesList { get; }
    }
}
