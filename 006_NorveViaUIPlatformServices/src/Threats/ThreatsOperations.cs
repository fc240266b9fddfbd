/*
 * Exposes the UI's threat actions: processing, discarding, excluding, restoring from quarantine,
 * and opening a threat's folder or its web page. Each dependency arrives as a factory and is held
 * in a Lazy, so nothing is built until an action first needs it. Processing, exclusion and
 * list-based discard go through an optionally registered service and fall back to nothing or eFail
 * when it is absent. Single-id discard and restore first ask the password checker and return
 * eAccessDenied when refused. Folder actions cut any nested-object suffix from the object name and
 * resolve its parent directory before use.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Allowance;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.NativeInterop.Enums.Antimalware;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Password;
using SecureDesktopRequestReason = NorveVia.Platform.NativeInterop.Eka.KiskesCommon.SecureDesktopRequestReason;
using SecureDesktopRequestMode = NorveVia.Platform.NativeInterop.Eka.KiskesCommon.SecureDesktopRequestMode;

namespace NorveVia.UI.Platform.Services.Threats
{
	public class ThreatsOperations
	{
		public ThreatsOperations(
			Func<OptionalService<IThreatsOperations>> threatsOperations,
			Func<NorveVia.Platform.NativeInterop.Eka.KiskesCommon.IThreatOperations> threatOperations,
			Func<NorveVia.Platform.NativeInterop.Eka.KiskesCommon.IQbUserFacade> quarantineOperations,
			Func<IThreatExcludeRequest> threatExcludeRequest,
			Func<IThreatUrlProvider> productUrlProvider,
			Func<IPasswordAllowanceChecker> passwordAllowanceChecker,
			Func<IExplorerLauncher> explorerLauncher)
		{
			// Null factories are rejected here, so later .Value calls only fail if a factory
			// itself throws or returns null.
			Guard.ArgumentIsNotNull(threatsOperations, nameof(threatsOperations));
			Guard.ArgumentIsNotNull(threatOperations, nameof(threatOperations));
			Guard.ArgumentIsNotNull(quarantineOperations, nameof(quarantineOperations));
			Guard.ArgumentIsNotNull(threatExcludeRequest, nameof(threatExcludeRequest));
			Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));
			Guard.ArgumentIsNotNull(passwordAllowanceChecker, nameof(passwordAllowanceChecker));
			Guard.ArgumentIsNotNull(explorerLauncher, nameof(explorerLauncher));

			// Each factory runs once, on first .Value, and the instance is reused afterwards.
			_threatsOperations = new Lazy<OptionalService<IThreatsOperations>>(threatsOperations);
			_threatOperations = new Lazy<NorveVia.Platform.NativeInterop.Eka.KiskesCommon.IThreatOperations>(threatOperations);
			_quarantineOperations = new Lazy<NorveVia.Platform.NativeInterop.Eka.KiskesCommon.IQbUserFacade>(quarantineOperations);
			_threatExcludeRequest = new Lazy<IThreatExcludeRequest>(threatExcludeRequest);
			_productUrlProvider = new Lazy<IThreatUrlProvider>(productUrlProvider);
			_passwordAllowanceChecker = new Lazy<IPasswordAllowanceChecker>(passwordAllowanceChecker);
			_explorerLauncher = new Lazy<IExplorerLauncher>(explorerLauncher);
		}

		/// <summary>
		/// The single id is wrapped in a new list so the one batch call serves both entry points;
		/// the returned task is not awaited.
		/// </summary>
		public void ProcessThreat(ulong threatId) =>
			ThreatsOperationsService.Do(s => s.ProcessThreatsAsync(new List<ulong>() { threatId }));

		public void ProcessThreats(IList<ulong> threatIds)
		{
			Guard.ArgumentIsNotNull(threatIds, nameof(threatIds)); 
			ThreatsOperationsService.Do(s => s.ProcessThreatsAsync(threatIds));
		}

		/// <summary>
		/// Отречься от угроз
		/// (Использует пароль)
		/// </summary>
		/// <param name="threatId">Id угроз</param>
		public ResultCode DiscardThreat(ulong threatId) =>
			DiscardThreatWithPasswordAllowanceCheck(() => DiscardThreats(new List<ulong>() { threatId }));

		/// <summary>
		/// Отречься от угроз
		/// (Не использует пароль)
		/// </summary>
		/// <param name="threatId">Id угроз</param>
		/// <param name="storageId">Расположение угроз</param>
		public ResultCode DiscardThreatNotAllowanceCheck(ulong threatId, StorageId storageId) =>
			DiscardThreats(new List<ulong>() { threatId }, storageId);

		/// <summary>
		/// The ResultCode is wrapped so it can pass through Optional and Chain; with no registered
		/// service the result falls back to eFail, and the implicit conversion turns the wrapper
		/// back into ResultCode on return.
		/// </summary>
		public ResultCode DiscardThreats(IList<ulong> threatIds)
		{
			Guard.ArgumentIsNotNull(threatIds, nameof(threatIds));
			return ThreatsOperationsService
				.Chain(s => ((ResultCodeWrapper)s.DiscardThreats(threatIds)).Optional())
				.UnwrapOrCreate(() => (ResultCodeWrapper)ResultCode.eFail);
		}

		/// <summary>
		/// Goes straight to the native threat operations, so it neither needs the optional service
		/// nor asks for a password; storageId is passed as its int value.
		/// </summary>
		public ResultCode DiscardThreats(IList<ulong> threatIds, StorageId storageId)
		{
			Guard.ArgumentIsNotNull(threatIds, nameof(threatIds));
			return _threatOperations.Value.DiscardAsync(threatIds, (int)storageId, true);
		}

		/// <summary>
		/// The service is told to exclude the threat only when the settings request for the name
		/// pair returns true; otherwise nothing changes.
		/// </summary>
		public void ExcludeThreat(ulong threatId, string threatName, string objectName)
		{
			if (!_threatExcludeRequest.Value.AddToExcludeUserRequest(threatName, objectName)) 
				return;
			
			Trace.TraceInformation("Exclude threat from threats manager after settings change confirmed");
			ThreatsOperationsService.Do(service => service.ExcludeThreat(threatId));
		}

		/// <summary>
		/// When the directory cannot be resolved, the method returns without launching anything.
		/// </summary>
		public void OpenThreatFolder(string objectName)
		{
			var resolvedFolderPath = TryResolveContainingDirectoryPath(objectName);
			if (!resolvedFolderPath.HasValue)
				return;

			Trace.TraceInformation($"Trying to open containing directory in explorer... Path = {resolvedFolderPath.Value}, ObjectName = {objectName}");
			_explorerLauncher.Value.OpenDirectory(resolvedFolderPath.Value);
		}

		/// <summary>
		/// Uses the same resolution as OpenThreatFolder, so a true result means that call will
		/// reach the explorer launcher.
		/// </summary>
		public bool CanOpenThreatFolder(string objectName)
		{
			var resolvedFolderPath = TryResolveContainingDirectoryPath(objectName);
			return resolvedFolderPath.HasValue;
		}

		/// <summary>
		/// The link is built from the threat name, hash and item path, and the browser call's task
		/// is not awaited.
		/// </summary>
		public void OpenThreatSecureList(string threatName, string hash, string itemPath)
		{
			var url = _productUrlProvider.Value.VirusListThreatLink(threatName, hash, itemPath);
			WebBrowserLauncher.OpenInDefaultBrowserAsync(url);
		}

		/// <summary>
		/// Asks for the password with the RestoreItem reason; only on approval does it call the
		/// quarantine restore with objectPath and the RESTORE_IN_NEW_LOCATION mode.
		/// </summary>
		public ResultCode RestoreFileAndReplaceIfExists(ulong threatId, string objectPath)
		{
			if (_passwordAllowanceChecker.Value.CheckActionAllowed(SecureDesktopRequestReason.RestoreItem, SecureDesktopRequestMode.Ask))
			{
				Trace.TraceInformation("Restore file operation allowed");
				// The callee may fill errorString, but the value is not read; only the returned
				// code reaches the caller.
				string errorString = null;
				return _quarantineOperations.Value.RestoreFileToLocation(threatId, objectPath, (uint)IThreatModel.RestoreTo.RESTORE_IN_NEW_LOCATION, "", ref errorString);
			}

			Trace.TraceInformation("Restore file operation blocked by password");
			return ResultCode.eAccessDenied;
		}

		/// <summary>
		/// Runs the caller's discard delegate only after the IgnoreTheThreat check passes, so any
		/// discard path can be put behind the password.
		/// </summary>
		public ResultCode DiscardThreatWithPasswordAllowanceCheck(Func<ResultCode> discardFunc)
		{
			if (_passwordAllowanceChecker.Value.CheckActionAllowed(SecureDesktopRequestReason.IgnoreTheThreat, SecureDesktopRequestMode.Ask))
			{
				Trace.TraceInformation("Discard threat operation allowed");
				return discardFunc.Invoke();
			}

			Trace.TraceInformation("Discard threat operation blocked by password");
			return ResultCode.eAccessDenied;
		}

		/// <summary>
		/// Nested objects are written as a path followed by "//" and the inner name; for
		/// "C:\a\b.zip//x.txt" this returns "C:\a\b.zip". A null objectName throws at Contains.
		/// </summary>
		private static string GetFileName(string objectName)
		{
			// если вложенный объект - срезаем путь до него
			var fileNameEndPosition = objectName.Contains("//");
			var fileName = fileNameEndPosition ? objectName.Substring(0, objectName.IndexOf("//", StringComparison.Ordinal)) : objectName;
			return fileName;
		}

		/// <summary>
		/// For "C:\a\b.zip//x.txt" the parent path is "C:\a", which is then resolved; an empty
		/// Option makes both folder methods give up.
		/// </summary>
		private static NorveVia.UI.Framework.Eka.Optional.Option<string> TryResolveContainingDirectoryPath(string objectName)
		{
			var objectPath = GetFileName(objectName);
			var containingDirectoryPath = LongPath.GetParentPathUnchecked(objectPath);
			return LongPath.TryResolveDevicePath(containingDirectoryPath);
		}

		/// <summary>
		/// Registration is checked on every access, so a service registered later is picked up, and
		/// a missing one logs a warning each time.
		/// </summary>
		private NorveVia.UI.Core.Option<IThreatsOperations> ThreatsOperationsService
		{
			get
			{
				if (_threatsOperations.Value.IsAvailable)
					return _threatsOperations.Value.ServiceInstance.Optional();

				Trace.TraceWarning("Could not provide a not registered service of IThreatsOperations");
				return NorveVia.UI.Core.Option<IThreatsOperations>.None;
			}
		}

		private readonly Lazy<OptionalService<IThreatsOperations>> _threatsOperations;
		private readonly Lazy<NorveVia.Platform.NativeInterop.Eka.KiskesCommon.IThreatOperations> _threatOperations;
		private readonly Lazy<IThreatExcludeRequest> _threatExcludeRequest;
		private readonly Lazy<IThreatUrlProvider> _productUrlProvider;
		private readonly Lazy<NorveVia.Platform.NativeInterop.Eka.KiskesCommon.IQbUserFacade> _quarantineOperations;
		private readonly Lazy<IPasswordAllowanceChecker> _passwordAllowanceChecker;
		private readonly Lazy<IExplorerLauncher> _explorerLauncher;
		private static readonly ComponentTracer Trace = ComponentTracer.Get("Services");

		/// <summary>
		/// Reference wrapper so the ResultCode value can be carried as an Optional payload; the two
		/// implicit operators convert in both directions.
		/// </summary>
		private sealed class ResultCodeWrapper
		{
			public ResultCodeWrapper(ResultCode resultCode) => _resultCode = resultCode;

			public static implicit operator ResultCode(ResultCodeWrapper wrapper) => wrapper._resultCode;
			public static implicit operator ResultCodeWrapper(ResultCode code) => new ResultCodeWrapper(code);

			private readonly ResultCode _resultCode;
		}
	}
}
