namespace NorveVia.UI.Platform.Services
{
	using System;
	using System.Diagnostics;
	using System.Threading;
	using System.Runtime.Versioning;
	using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
	using NorveVia.UI.Core;
	using NorveVia.UI.Core.LongNameIO;
	using NorveVia.UI.Core.Log;
	using NorveVia.UI.Framework.Extensions.Exceptions;
	using NorveVia.UI.Framework.Guards;
	using NorveVia.UI.Framework.Log;

	/// <summary>Player of audio notification</summary>
	public sealed class SoundPlayer
	{
		private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.UiNotifications);

		private const string EnvironmentPath = "PATH";
		// ...\System32\rundll32.exe
		private const string Rundll32 = "rundll32.exe";
		// ...\avpuimain.dll
		private const string Module = "avpuimain.dll";

		private readonly string _productDirectory;

		private readonly OptionalService<IAdvancedDisinfectionWatcher> _advancedDisinfectionWatcher;

		/// <summary>
		/// Create instance of <see cref="SoundPlayer"/>
		/// </summary>
		/// <param name="advancedDisinfectionWatcher">Active disinfection state provider</param>
		/// <param name="soundModuleRoot">Path to directory containing soundplayer module</param>
		public SoundPlayer(OptionalService<IAdvancedDisinfectionWatcher> advancedDisinfectionWatcher, string soundModuleRoot)
		{
			Guard.ArgumentIsNotNull(advancedDisinfectionWatcher);
			Guard.ArgumentIsNotNullOrWhiteSpace(soundModuleRoot, "soundModuleRoot must not be null or white space");
			_productDirectory = soundModuleRoot;
			_advancedDisinfectionWatcher = advancedDisinfectionWatcher;
		}

		/// <summary>Play particular audio file</summary>
		/// <param name="path">Path to file to play</param>
		public void Play(string path)
		{
			Guard.ArgumentIsNotNullOrWhiteSpace(path, "path must not be null or white space");

			ProcessStartInfo processStartInfo;

			// With no watcher service registered, sound is never played, not even when no cleanup
			// runs.
			if (!_advancedDisinfectionWatcher.IsAvailable)
			{
				Trace.TraceInformation("Skip playing sound because Advanced Disinfection Watcher is not available");
				return;
			}

			// No sound while an advanced disinfection is running.
			if (_advancedDisinfectionWatcher.ServiceInstance.IsAdvancedDisinfectionStarted())
			{
				Trace.TraceInformation("Skip play sound due active disinfection");
				return;
			}

			var modulePath = LongPath.Combine(_productDirectory, Module);
			// SystemX86 gives SysWOW64 on 64-bit Windows, so the 32-bit rundll32 is used.
			var system32Directory = Environment.GetFolderPath(Environment.SpecialFolder.SystemX86);
			var exePath = LongPath.Combine(system32Directory, Rundll32);
			// Only the module path is quoted; path is appended as it is and reaches the module's
			// SoundPlay entry in raw form.
			var arguments = $"\"{modulePath}\",SoundPlay {path}";

			// UseShellExecute must be false for the EnvironmentVariables changes below to reach
			// the child process.
			processStartInfo = new ProcessStartInfo(exePath, arguments)
			{
				UseShellExecute = false,
				WorkingDirectory = _productDirectory
			};

			// add product directory to PATH 
			// If maintenance + move required, product directory may be new (after move) and PATH pointed to previous directory)
			AddToEnvironmentPath(processStartInfo, _productDirectory);

			Trace.TraceInformation($"Try play sound {path}");
			// The process is started on its own thread so Play returns at once; start failures are
			// only traced.
			var thread = new Thread(() =>
			{
				try
				{
					// The Process handle is disposed right away; the child is not waited for.
					using var process = Process.Start(processStartInfo);
				}
				catch (Exception e)
				{
					e.TraceExceptionSuppressed("Cannot play sound");
				}
			});

			// STA is requested and TrySetApartmentState ignores refusal, so the thread starts
			// either way.
			thread.TrySetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		private void AddToEnvironmentPath(ProcessStartInfo info, string addedPath)
		{
			// The product directory goes last, so folders already on PATH are searched first.
			// Example: "C:\Windows" becomes "C:\Windows;<productDir>".
			var newPath = $"{Environment.ExpandEnvironmentVariables($"%{EnvironmentPath}%")};{addedPath}";
			// The old entry is removed first because Add throws when the key is already present.
			info.EnvironmentVariables.Remove(EnvironmentPath);
			info.EnvironmentVariables.Add(EnvironmentPath, newPath);
		}
	}
}
