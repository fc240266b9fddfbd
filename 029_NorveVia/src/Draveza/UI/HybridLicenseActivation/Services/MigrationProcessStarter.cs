/*
 * Launches a separate UI process that shows the product migration window, at most once per
 * instance. TryStart checks an environment flag and an atomic started flag, then creates a named
 * manual-reset event. It starts the process with arguments naming that event and returns a task
 * that waits up to one minute for the event before yielding the process.
 */
using NorveVia.Kis.UI.Services.PersistenceStorage;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Services
{
	public sealed class MigrationProcessStarter
	{
		/// <summary>
		/// Unlike the other three arguments, productEnvironment is stored without a guard.
		/// </summary>
		public MigrationProcessStarter(ShellStartupParameters startupParameters, BinariesRegistrySettings binariesRegistrySettings, ProductEnvironment productEnvironment, IProcessStarter processStarter)
		{
			Guard.ArgumentIsNotNull(startupParameters, null, nameof(startupParameters));
			Guard.ArgumentIsNotNull(binariesRegistrySettings, null, nameof(binariesRegistrySettings));
			Guard.ArgumentIsNotNull(processStarter, null, nameof(processStarter));
			_startupParameters = startupParameters;
			_binariesRegistrySettings = binariesRegistrySettings;
			_productEnvironment = productEnvironment;
			_processStarter = processStarter;
		}

		public bool TryStart(string currentProductName, string targetProductName, out Task<Process> startedProcess)
		{
			if (_productEnvironment.DontStartMigrationWindow)
			{
				Trace.TraceInformation("Dont start migration process due to DontStartMigrationWindow flag");
				startedProcess = null;
				return false;
			}
			// Atomically moves the flag from 0 to 1, so among concurrent or repeated calls only
			// the first gets past this check. The flag is never reset, so later calls return false
			// even after the process exits.
			if (Interlocked.CompareExchange(ref _isMigrationProcessStarted, 1, 0) != 0)
			{
				Trace.TraceInformation("Dont start migration process, window is already started");
				startedProcess = null;
				return false;
			}
			string eventName = Guid.NewGuid().ToString();
			// The event name is passed on the command line so the started process can signal it,
			// and manual reset keeps the event set once it is signalled.
			EventWaitHandle windowShownEvent = new EventWaitHandle(false, EventResetMode.ManualReset, eventName);
			string migrationArguments = CreateArguments(eventName, currentProductName, targetProductName);
			Process migrationWindowProcess = _processStarter.StartProcessAndGetHandle(_binariesRegistrySettings.AvpUiPath, migrationArguments);
			startedProcess = Task.Factory.StartNew(delegate
			{
				// The task returns the process whether or not the event arrived in time. A timeout
				// is only logged, and the handle is closed in both cases.
				if (windowShownEvent.WaitOne(ProcessStartTimeout))
				{
					Trace.TraceInformation("WindowShownEvent was received");
				}
				else
				{
					Trace.TraceError(string.Format("WindowShownEvent doesn't raised in {0}", ProcessStartTimeout));
				}
				windowShownEvent.Close();
				return migrationWindowProcess;
			});
			return true;
		}

		private string CreateArguments(string windowShownEventName, string currentProductName, string targetProductName)
		{
			string skinFolder = _startupParameters.SkinPath;
			List<string> args = new List<string>
			{
				GuiStartMode.ShowMigratingProcess,
				CommandlineArguments.CurrentProductName + " \"" + currentProductName + "\"",
				CommandlineArguments.SkinFolder + " \"" + skinFolder + "\" ",
				CommandlineArguments.WindowShownEventName + " " + windowShownEventName,
				CommandlineArguments.TargetProductName + " \"" + targetProductName + "\""
			};
			return string.Join(" ", args);
		}

		private static readonly TimeSpan ProcessStartTimeout = TimeSpan.FromMinutes(1.0);

		private readonly ShellStartupParameters _startupParameters;

		private readonly BinariesRegistrySettings _binariesRegistrySettings;

		private readonly ProductEnvironment _productEnvironment;

		private readonly IProcessStarter _processStarter;

		private int _isMigrationProcessStarted;
	}
}
