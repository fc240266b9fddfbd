/*
 * Loads the host file records that the host file controller reports as bad and exposes them for
 * display, and lets derived classes ask the controller to cure the file. The check runs once, in
 * the constructor. A failed check is only traced, and Hosts is then filled with whatever list the
 * controller handed back.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.CheckHosts.ViewModel
{
	public class CheckHostsBaseViewModel : BaseViewModel
	{
		private readonly IHostFileController _hostFileController;

		private static readonly ComponentTracer Trace = ComponentTracer.Get("CheckHosts");
		public CheckHostsBaseViewModel(IHostFileController hostFileController)
		{
			Hosts = new ObservableCollection<string>();
			Guard.ArgumentIsNotNull(hostFileController);
			_hostFileController = hostFileController;

			IList<string> badRecords = new List<string>();
			// badRecords is passed by ref, so the controller may replace the list; Hosts is built
			// from whichever list it holds after the call.
			var result = _hostFileController.CheckHostsFile(ref badRecords);
			if (!result.IsSuccess())
			{
				Trace.TraceError($"CheckHostsFile resulted in error, code={result} (0x{(int)result:X})");
			}

			Hosts = new ObservableCollection<string>(badRecords);
		}

		public ObservableCollection<string> Hosts { get; }

		/// <summary>
		/// Hosts is not refreshed here, so after curing it still shows the records found at
		/// construction.
		/// </summary>
		protected void CureHosts()
		{
			Trace.TraceInformation("Cure hosts");
			_hostFileController.CureHostsFile();
		}
	}
}
