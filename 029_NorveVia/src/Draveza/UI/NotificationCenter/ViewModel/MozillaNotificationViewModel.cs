/*
 * Describes a certificate problem found in a Mozilla browser and logs the browser name and path.
 * It stores the problem type, executable path and browser name, and passes the customization data
 * and commands to the customizable base class. GotoProgramCommand opens the folder holding the
 * browser executable on a background task. LearnMoreCommand opens the product's Mozilla
 * certificates help link in the default browser.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Processes;
using NorveVia.UI.Core;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
	public sealed class MozillaNotificationViewModel : CustomizableNotificationViewModel
	{
		#region Implementation

		static readonly ComponentTracer Trace = ComponentTracer.Get("NotificationCenter");

		public MozillaNotificationViewModel(NotificationId id, NotificationSeverity severity, IList<NotificationCommand> commands, NorveVia.UI.Framework.Eka.Optional.Option<CustomizedNotificationData> customizationData, BrowserSslProblemInfo data, ProductUrlProvider urlProvider, IProcessStarter processStarter)
			: base(id, severity, commands, customizationData)
		{
			Guard.ArgumentIsNotNull(commands, "commands");
			Guard.ArgumentIsNotNull(data, "data");
			Guard.ArgumentIsNotNull(urlProvider, "urlProvider");
			Guard.ArgumentIsNotNull(processStarter, "processStarter");

			// Traced under the NotificationCenter component for every instance created.
			Trace.TraceInformation($"Mozilla application: {data.BrowserName}, Path: {data.BrowserImagePath}");

			ProblemType = data.ProblemType;
			ExecPath = data.BrowserImagePath;
			ProgramName = data.BrowserName;
			// The lambda reads ExecPath when the command runs; ExecPath is get-only and set just
			// above, so it always sees the constructor's value.
			GotoProgramCommand = new DelegateCommand(() => OpenFolderAsync(processStarter, ExecPath));
			// The link is requested from urlProvider each time the command runs, not once here.
			LearnMoreCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(urlProvider.MozillaCertificatesLearnMoreLink()));
		}

		#endregion
		#region Public Methods

		public ICommand GotoProgramCommand { get; }
		public ICommand LearnMoreCommand { get; }

		public string ExecPath { get; }
		public string ProgramName { get; }

		public BrowserSslProblemType ProblemType { get; }

		#endregion
		/// <summary>
		/// Returns void: the work is queued with Task.Factory.StartNew and not awaited, so the
		/// caller returns at once and never sees the outcome.
		/// </summary>
		static void OpenFolderAsync(IProcessStarter processStarter, string path)
		{
			Task.Factory.StartNew(() =>
			{
				try
				{
					// Opens the directory part of the path, not the executable itself.
					WindowsShell.Open(processStarter, LongPathDirectory.GetDirectoryName(path));
				}
				catch (Exception e)
				{
					// The catch inside the task routes any failure from getting the directory or
					// the shell call to ExceptionPolicy; without it the exception would stay
					// unobserved on the discarded task.
					ExceptionPolicy.ProcessExceptionInViewModel(e);
				}
			});
		}
	}
}
