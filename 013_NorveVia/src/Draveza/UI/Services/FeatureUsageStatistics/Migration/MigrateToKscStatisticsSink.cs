/*
 * Records each step of the migration-to-free-tier scenario under the MigrationToFreeTier
 * statistics feature. Most methods send one event straight through AddSingleEvent. Eight methods
 * go through SendBrinenoStatistics instead: the authorization form, second factor, captcha,
 * incorrect captcha, wrong region, authorization failure, connection error and region selection.
 * That helper drops these events unless _isStarted is set. Three entry methods set _isStarted, and
 * MigrationCancelled clears it, so gated events count only between an entry screen and a cancel.
 * Several events attach the license expiration date as a Unix timestamp string, read from the
 * license provider when the event is raised.
 */
using System;
using System.Diagnostics;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.StatisticsSink;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Enums.Activation;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Statistics.FeatureUsageStatistics;

namespace NorveVia.Kis.UI.Services.FeatureUsageStatistics.Migration
{
	public sealed class MigrateToKscStatisticsSink: StatisticsSinkBase
	{
		/// <summary>
		/// Static, so every instance writes to one tracer under the same tag.
		/// </summary>
		private static readonly ComponentTracer Trace = ComponentTracer.Get("MigrationToFreeTier");
		public const string MigrationStartedFromIpmEvent = "StartFromCustomIPM";
		public const string MigrationStartedConnectedBrinenoEvent = "IPMAppliedConnectedToBRINENO";
		public const string MigrationStartedDisconnectedBrinenoEvent = "IPMAppliedNotConnectedToBRINENO";
		public const string ProceededMigrationConnectedBrinenoEvent = "StartFromIPMAppliedConnectedToBRINENO";
		public const string ProceededMigrationDisconnectedBrinenoEvent = "StartFromIPMAppliedNotConnectedToBRINENO";
		public const string RemindLaterEvent = "RemindLater";
		public const string OnLicenseExpiredConnectedBrinenoEvent = "OnProductStartLicenceExpiredConnectedToBRINENO";
		public const string OnLicenseExpiredDisconnectedBrinenoEvent = "OnProductStartLicenceExpiredNotConnectedToBRINENO";
		public const string NoLicenseConnectedBrinenoEvent = "OnProductStartNoLicenceConnectedToBRINENO";
		public const string NoLicenseDisconnectedBrinenoEvent = "OnProductStartNoLicenceNotConnectedToBRINENO";
		public const string StartMigrationLicenseExpiredConnectedBrinenoEvent = "StartFromOnProductStartLicenceExpiredConnectedToBRINENO";
		public const string StartMigrationLicenseExpiredDisconnectedBrinenoEvent = "StartFromOnProductStartLicenceExpiredNotConnectedToBRINENO";
		public const string StartMigrationNoLicenseConnectedBrinenoEvent = "StartFromOnProductStartNoLicenceConnectedToBRINENO";
		public const string StartMigrationNoLicenseDisconnectedBrinenoEvent = "StartFromOnProductStartNoLicenceNotConnectedToBRINENO";
		public const string MigrationCompletedEvent = "MigrationCompleted";
		public const string MigrationFailedEvent = "MigrationFailed";
		public const string MigrationCancelledEvent = "MigrationCancelled";

		public const string IncompatibleSoftDetectedEvent = "IncompatibleSoftDetected";
		public const string RebootRequiredEvent = "RebootRequired";
		public const string ActivationErrorEvent = "ActivationError";

		public const string RestartAfterMigrationEvent = "RestartAfterMigration";
		public const string AuthorizationRequiredEvent = "MyDaldarioAuthorizationRequired";
		public const string MyDaldarioAuthorizationFormEvent = "MyDaldarioAuthorizationForm";
		public const string SecondFactorRequestedEvent = "SecondFactorRequested";
		public const string CapchaRequestedEvent = "CapchaRequested";
		public const string IncorrectCapchaEvent = "IncorrectCapcha";
		public const string MyDaldarioAuthorizedEvent = "MyDaldarioAuthorized";
		public const string MyDaldarioAuthorizationFailureEvent = "MyDaldarioAuthorizationFailure";
		public const string WrongBrinenoRegionEvent = "WrongBrinenoRegion";
		public const string ConnectionErrorEvent = "ConnectionError";
		public const string RegionSelectedEvent = "RegionFixed";
		public const string SelectLicenseRequiredEvent = "SelectLicenseRequired";
		public const string AcceptEulaRequiredEvent = "AcceptEulaRequired";
		public const string AcceptKsnAgreementRequiredEvent = "AcceptKsnAgreementRequired";
		public const string AcceptMarketingAgreementRequiredEvent = "AcceptMarketingAgreementRequired";
		public const string DeclineKsnAgreementEvent = "DeclineKsnAgreementRequired";
		public const string DeclineMarketingAgreementEvent = "DeclineMarketingAgreementRequired";

		/// <summary>
		/// Becomes true when one of the entry screens is shown and false again on cancel. Only
		/// SendBrinenoStatistics reads it, so the other events are recorded whether or not a scenario
		/// has started.
		/// </summary>
		private bool _isStarted;
		/// <summary>
		/// Read on every event that carries a timestamp, so the value reflects the expiration date
		/// at send time, not at construction.
		/// </summary>
		private readonly ActiveLicenseStateProvider _license;

		/// <summary>
		/// Only the license provider is guarded here. The controller goes straight to the base
		/// constructor.
		/// </summary>
		public MigrateToKscStatisticsSink(FeatureUsageStatisticsController testService, ActiveLicenseStateProvider license) :
			base(StatisticProneFeature.MigrationToFreeTier, testService)
		{
			Guard.ArgumentIsNotNull(license);

			_license = license;
		}

		/// <summary>
		/// This is one of the three entry points that enable the gated events. The flag is set
		/// before the event is recorded.
		/// </summary>
		public void IpmReadyToMigrateIsShown(bool isBrinenoConnected)
		{
			Trace.TraceInformation("Started from IPM content");
			_isStarted = true;
			AddSingleEvent(isBrinenoConnected ? MigrationStartedConnectedBrinenoEvent : MigrationStartedDisconnectedBrinenoEvent,
				_license.LicenseExpirationDate.ToUnixTimeStamp().ToString());
		}

		/// <summary>
		/// Picks one of four events from the two flags, but does not change _isStarted. For
		/// example, not expired and connected gives StartMigrationNoLicenseConnectedBrinenoEvent
		/// with no value. Only the expired branch attaches the timestamp.
		/// </summary>
		public void ProceededToMigrate(bool isLicenseExpired, bool isBrinenoConnected)
		{
			if (isLicenseExpired)
			{
				AddSingleEvent(isBrinenoConnected ? StartMigrationLicenseExpiredConnectedBrinenoEvent : StartMigrationLicenseExpiredDisconnectedBrinenoEvent, 
					_license.LicenseExpirationDate.ToUnixTimeStamp().ToString());
				// Without this return, an expired license would also record the no-license event.
				return;
			}

			AddSingleEvent(isBrinenoConnected ? StartMigrationNoLicenseConnectedBrinenoEvent : StartMigrationNoLicenseDisconnectedBrinenoEvent);
		}

		public void MigrationPostponed() => AddSingleEvent(RemindLaterEvent);

		/// <summary>
		/// Uses the same four-way choice as ProceededToMigrate but with the OnProductStart events.
		/// It also enables gated events, unlike ProceededToMigrate.
		/// </summary>
		public void ReadyToMigrateIsShown(bool isLicenseExpired, bool isBrinenoConnected)
		{
			Trace.TraceInformation("Started from startup window");
			_isStarted = true;

			if (isLicenseExpired)
			{
				AddSingleEvent(isBrinenoConnected ? OnLicenseExpiredConnectedBrinenoEvent : OnLicenseExpiredDisconnectedBrinenoEvent, 
					_license.LicenseExpirationDate.ToUnixTimeStamp().ToString());
				return;
			}

			AddSingleEvent(isBrinenoConnected ? NoLicenseConnectedBrinenoEvent : NoLicenseDisconnectedBrinenoEvent);
		}


		/// <summary>
		/// Always attaches the timestamp, whatever the connection state. It does not set
		/// _isStarted.
		/// </summary>
		public void MigrationProceeded(bool isBrinenoConnected) => AddSingleEvent(isBrinenoConnected ? ProceededMigrationConnectedBrinenoEvent : ProceededMigrationDisconnectedBrinenoEvent, 
			_license.LicenseExpirationDate.ToUnixTimeStamp().ToString());

		/// <summary>
		/// The third entry point that sets _isStarted. It reports a single event and ignores the
		/// connection state.
		/// </summary>
		public void MigrationStartedFromIpm()
		{
			Trace.TraceInformation("Started from Welcome Page");
			_isStarted = true;
			AddSingleEvent(MigrationStartedFromIpmEvent, _license.LicenseExpirationDate.ToUnixTimeStamp().ToString());
		}

		public void MigrationCompleted() => AddSingleEvent(MigrationCompletedEvent);

		public void RestartAfterMigration() => AddSingleEvent(RestartAfterMigrationEvent);

		public void MigrationFailed(string error) => AddSingleEvent(MigrationFailedEvent, error);
		/// <summary>
		/// The cancel event is sent directly, so it is recorded even when no scenario was started.
		/// After the flag is cleared, gated events are skipped until another entry method runs.
		/// </summary>
		public void MigrationCancelled(string window)
		{
			AddSingleEvent(MigrationCancelledEvent, window);
			_isStarted = false;
			Trace.TraceInformation($"Migration was canceled");
		}

		public void AuthorizationRequired() => AddSingleEvent(AuthorizationRequiredEvent);

		/// <summary>
		/// An Unknown scenario is rejected by Guard.Argument before anything is recorded. The event
		/// is gated, so it is dropped if no entry screen was shown.
		/// </summary>
		public void MyDaldarioAuthorizationForm(UcpScenarioType scenarioType)
		{
			Guard.Argument(scenarioType != UcpScenarioType.Unknown, "Unknown ucp scenario type", "scenarioType != UcpScenarioType.Unknown");
			SendBrinenoStatistics(MyDaldarioAuthorizationFormEvent, scenarioType.ToString());
		}

		public void SecondFactorRequested() => SendBrinenoStatistics(SecondFactorRequestedEvent, "");

		public void CapchaRequested() => SendBrinenoStatistics(CapchaRequestedEvent, "");

		public void IncorrectCapcha() => SendBrinenoStatistics(IncorrectCapchaEvent, "");

		public void WrongBrinenoRegion() => SendBrinenoStatistics(WrongBrinenoRegionEvent, "");

		/// <summary>
		/// Uses the same Unknown guard as the form event, but it is sent directly and not gated. A
		/// successful authorization is recorded even with no started scenario.
		/// </summary>
		public void MyDaldarioAuthorized(UcpScenarioType scenario)
		{
			Guard.Argument(scenario != UcpScenarioType.Unknown, "Unknown ucp scenario type", "scenario != UcpScenarioType.Unknown");
			AddSingleEvent(MyDaldarioAuthorizedEvent, scenario.ToString());
		}

		/// <summary>
		/// The value is the two enum names joined by "-errror-", spelled as in the code, so
		/// anything parsing these values must match that spelling.
		/// </summary>
		public void MyDaldarioAuthorizationFailure(UcpScenarioType scenario, UcpResultCode error) => SendBrinenoStatistics(MyDaldarioAuthorizationFailureEvent, $"{scenario}-errror-{error}");

		/// <summary>
		/// The integer is named as an ActivationError by default. If the same number is defined in
		/// UcpResultCode, that name replaces it. A number defined in neither enum reports as its
		/// digits, for example "7".
		/// </summary>
		public void ConnectError(int error)
		{
			var e = ((ActivationError)error).ToString();
			if (Enum.IsDefined(typeof(UcpResultCode), error))
				e = ((UcpResultCode)error).ToString();

			SendBrinenoStatistics(ConnectionErrorEvent, e);
		}

		public void RegionSelected(string region) => SendBrinenoStatistics(RegionSelectedEvent, region);

		public void SelectLicenseRequired() => AddSingleEvent(SelectLicenseRequiredEvent);

		public void AcceptEulaRequired() => AddSingleEvent(AcceptEulaRequiredEvent);

		public void AcceptKsnAgreementRequired() => AddSingleEvent(AcceptKsnAgreementRequiredEvent);

		public void AcceptMarketingAgreementRequired() => AddSingleEvent(AcceptMarketingAgreementRequiredEvent);

		public void DeclineKsnAgreement() => AddSingleEvent(DeclineKsnAgreementEvent);

		public void DeclineMarketingAgreement() => AddSingleEvent(DeclineMarketingAgreementEvent);

		public void IncompatibleSoftDetected() => AddSingleEvent(IncompatibleSoftDetectedEvent);

		public void RebootRequired() => AddSingleEvent(RebootRequiredEvent);

		/// <summary>
		/// Sent directly, unlike ConnectError, so it does not depend on _isStarted.
		/// </summary>
		public void ActivationError(ActivationError error) => AddSingleEvent(ActivationErrorEvent, error.ToString());

		/// <summary>
		/// Skipped events are only traced, not queued, so they are lost even if a scenario starts
		/// afterwards.
		/// </summary>
		private void SendBrinenoStatistics(string eventKey, string eventValue = "")
		{
			if(_isStarted)
			{
				Trace.TraceInformation($"Send {eventKey}");
				AddSingleEvent(eventKey, eventValue);
				return;
			}

			Trace.TraceInformation($"Skip send {eventKey} because scenario is not started");
		}
	}
}
