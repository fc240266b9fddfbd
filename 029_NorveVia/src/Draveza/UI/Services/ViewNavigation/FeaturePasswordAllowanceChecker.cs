/*
 * Decides whether navigating to a product feature needs a password check. When one is needed, it
 * delegates to the password allowance checker in background secure desktop mode. Only features
 * that are password protected and also present in the feature map are checked, and every other
 * feature is allowed at once.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Services.Interfaces;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
	/// <summary>
	/// Checks feature password allowance.
	/// </summary>
	public sealed class FeaturePasswordAllowanceChecker
	{
		private readonly IPasswordAllowanceChecker _passwordAllowanceChecker;

		/// <summary>
		/// Maps each feature that supports the check to the request reason passed to the checker; a
		/// feature absent from this map is treated as not supporting password protection.
		/// </summary>
		private readonly Dictionary<FeatureId, SecureDesktopRequestReason> _featureToSdReasonMap = new()
		{
			{FeatureId.Settings, SecureDesktopRequestReason.SettingsFeature},
			{FeatureId.ProtectionTaskManager, SecureDesktopRequestReason.ProgramManager},
			{FeatureId.Reports, SecureDesktopRequestReason.ReportsFeature},
		};

		private static ComponentTracer Tracer { get; } = ComponentTracer.Get(CoreTraceComponents.ViewLauncher);

		public FeaturePasswordAllowanceChecker(IPasswordAllowanceChecker passwordAllowanceChecker)
		{
			_passwordAllowanceChecker = passwordAllowanceChecker.EnsureArgumentIsNotNull(nameof(passwordAllowanceChecker));
		}

		public Task<bool> CheckAsync(IProductFeature feature)
		{
			Tracer.TraceInformation($"Navigate to feature {feature.Id} with SD check");
			// Both conditions must hold: a protected feature that is missing from the map still
			// falls through to the allowed result.
			if (feature.IsPasswordProtected && _featureToSdReasonMap.TryGetValue(feature.Id, out var sdRequestReason))
			{
				return _passwordAllowanceChecker.CheckActionAllowedAsync(sdRequestReason, SecureDesktopRequestMode.Background);
			}

			Tracer.TraceInformation($"Feature {feature.Id} does not support password protection");
			// Returns an already completed task with true, so callers awaiting it proceed as
			// allowed.
			return Task.FromResult(true);
		}
	}
}
