/*
 * Extension methods that read a native AskObjectAction record (detect type, danger, status, action
 * mask and task type) and turn it into UI decisions: which detect group and alert severity to
 * show, and which actions may be chosen. GetAlertSeverity is the entry point for severity. It
 * parses the task id from TaskType and dispatches to a helper for each task family, and several of
 * those helpers go back to GetDetectGroup. SelectAction is the only member that writes to the
 * record, and it checks the action mask first.
 */
using System;
using System.Linq;
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.Avengine;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Threats;

namespace NorveVia.UI.Platform.Services.Alerts.Services
{
	public static class AskObjectActionExtensions
	{
		[NotNull]
		public static TimeSpan GetTimeout( this AskObjectAction askObjectAction )
		{
			// A Reserved0 of zero means no timeout and maps to TimeSpan.MaxValue. Any other value
			// is read as milliseconds, so 30000 gives 30 seconds.
			return askObjectAction.Reserved0 == 0 ? TimeSpan.MaxValue : TimeSpan.FromMilliseconds( askObjectAction.Reserved0 );
		}

		public static bool IsHighDanger( [NotNull] this AskObjectAction askObjectAction )
		{
			Guard.ArgumentIsNotNull( askObjectAction );

			return askObjectAction.DetectDanger == (uint)DetectDanger.High;
		}

		public static bool IsExactDetect( [NotNull] this AskObjectAction askObjectAction )
		{
			Guard.ArgumentIsNotNull( askObjectAction );

			// A detect is exact only when danger is High and the status is at or below
			// InfectedInFile in the enum's numeric order. Any status ordered after InfectedInFile
			// makes the detect inexact.
			return askObjectAction.DetectDanger == (uint)DetectDanger.High && askObjectAction.DetectStatus <= (uint)DetectStatus.InfectedInFile;
		}

		public static bool IsActionAllowed( [NotNull] this AskObjectAction askObjectAction, ActionId actionId )
		{
			Guard.ArgumentIsNotNull( askObjectAction );

			// The result is true only when all bits of actionId are set in ActionsMask.
			return askObjectAction.ActionsMask.HasFlag( actionId );
		}

		public static void SelectAction( [NotNull] this AskObjectAction askObjectAction, ActionId actionId )
		{
			Guard.ArgumentIsNotNull( askObjectAction );

			// An action outside the mask throws instead of being written to ResultAction. The
			// message shows the mask in hexadecimal.
			if ( !askObjectAction.IsActionAllowed( actionId ) )
			{
				throw new InvalidOperationException( string.Format( "Selected action({0}) is not allowed due to action mask (0x{1:X})", actionId, askObjectAction.ActionsMask ) );
			}

			askObjectAction.ResultAction = (uint)actionId;
		}

        public static PragueTaskId GetTaskId( [NotNull] this AskObjectAction askObjectAction )
        {
            Guard.ArgumentIsNotNull( askObjectAction );
            return PragueTaskIdConverter.ParseNativeName( askObjectAction.TaskType );
        }

		public static DetectGroup GetDetectGroup( [NotNull] this AskObjectAction askObjectAction )
		{
			Guard.ArgumentIsNotNull( askObjectAction );

			var detectType = (DetectType)askObjectAction.DetectType;

			// Only a ThreatDisinfectionAskAction carries the KSN flag, and its value is traced for
			// every such action. A KSN detect of Unknown, Virware or Trojware type returns
			// KsnDetect before the type mapping below; any other type falls through to the switch.
			var threatDisinfectionAskAction = askObjectAction as ThreatDisinfectionAskAction;
			if ( threatDisinfectionAskAction != null )
			{
				AlertTracer.TraceProcessingInformation( askObjectAction, "IsDetectByKsn " + threatDisinfectionAskAction.IsDetectByKsn.ToString() );
				if ( threatDisinfectionAskAction.IsDetectByKsn &&
					 (detectType == DetectType.Unknown || detectType == DetectType.Virware || detectType == DetectType.Trojware) )
				{
					return DetectGroup.KsnDetect;
				}
			}

			switch ( detectType )
			{
				case DetectType.Trojware:
				case DetectType.Virware:
					return DetectGroup.Malware;

				case DetectType.Adware:
					return DetectGroup.Adware;

				case DetectType.Pornware:
					return DetectGroup.Pornware;

				case DetectType.Riskware:
					return DetectGroup.Riskware;

				case DetectType.Urgent:
					return DetectGroup.KsnDetect;

				case DetectType.Phishing:
				case DetectType.SuspiciousURL:
				case DetectType.SuspicUrl:
					return DetectGroup.DangerousContent;

				// Password-protected executables split on danger: High gives PasswordProtected,
				// and any lower danger gives PasswordProtectedMediumDanger.
				case DetectType.PasswordProtectedExe:
					return askObjectAction.IsHighDanger()
						? DetectGroup.PasswordProtected
						: DetectGroup.PasswordProtectedMediumDanger;

				case DetectType.Malware:

					return askObjectAction.IsHighDanger()
						? DetectGroup.Malware
						: DetectGroup.UnknownSoftware;
			}

			// Detect types not listed in the switch, for example Behavioral, end up as
			// UnknownSoftware.
			return DetectGroup.UnknownSoftware;
		}

		[NotNull]
		public static SwAlertType GetSwAlertType( [NotNull] this AskObjectAction askObjectAction )
		{
			Guard.ArgumentIsNotNull( askObjectAction );

			var taskId = askObjectAction.GetTaskId();
			// Only the three task ids asserted here are expected. GetSw2AlertSeverity is the only
			// caller in this class, and it calls this method only for those tasks.
			Guard.Assert( taskId == PragueTaskId.Sw2 || taskId == PragueTaskId.BehaviorDetection || taskId == PragueTaskId.ExploitPrevention,
						  "taskId == PragueTaskId.Sw2 || taskId == PragueTaskId.BehaviorDetection || taskId == PragueTaskId.ExploitPrevention");

			var action = askObjectAction as ThreatDisinfectionAskAction;
			// Only a ThreatDisinfectionAskAction with BlockEvent set is shown as exploit
			// prevention. Every other action is an ordinary detect.
			if ( action != null && action.BlockEvent )
			{
				return SwAlertType.ExploitPrevention;
			}

			return SwAlertType.Detect;
		}

		public static bool IsSpecial( [NotNull] this AskObjectAction askObjectAction )
		{
			Guard.ArgumentIsNotNull( askObjectAction );

			if ( askObjectAction.Categories == null )
				return false;

			// The valid set is every SoftwareCategory value except AuxiliaryProgram and Landmine.
			// Cast<uint> unboxes each enum value, which works only if SoftwareCategory's
			// underlying type is uint.
			var validCategories = Enum.GetValues( typeof( SoftwareCategory ) )
									  .Cast<uint>()
									  .Except( new[] { (uint)SoftwareCategory.AuxiliaryProgram, (uint)SoftwareCategory.Landmine } );

			// An action is special if any of its categories is in that set. For example,
			// categories holding only Landmine give false.
			return askObjectAction
					  .Categories
					  .Intersect( validCategories )
					  .Any();
		}

		public static bool IsRollback( [NotNull] this AskObjectAction askObjectAction )
		{
			return askObjectAction.ActionsMask.HasFlag( ActionId.Rollback );
		}

		public static bool IsDisinfectionFailed( [NotNull] this AskObjectAction askObjectAction )
		{
			// Any non-cured reason other than NOREASON counts as a failed disinfection.
			return askObjectAction.NonCuredReason != (uint)AvEngineReason.AVENGINE_CORRUPTED_OBJECT_REASON_NOREASON;
		}

		public static bool ShouldRecommendateToDeleteIncurable( [NotNull] this AskObjectAction askObjectAction )
		{
			// Deletion is recommended only for the Malware or KsnDetect groups. Disinfection must
			// also have failed, Disinfect must be absent from the mask and Quarantine must be
			// present.
			var allowed = new[] { DetectGroup.Malware, DetectGroup.KsnDetect };
			var scenario = askObjectAction.GetDetectGroup();
			if ( !allowed.Contains( scenario ) )
				return false;

			return askObjectAction.IsDisinfectionFailed() && !askObjectAction.IsActionAllowed( ActionId.Disinfect ) &&
				   askObjectAction.IsActionAllowed( ActionId.Quarantine );
		}

		public static AlertSeverity GetAlertSeverity( [NotNull] this AskObjectAction askObjectAction, AskObjectActionAlertType alertType )
		{
			Guard.ArgumentIsNotNull( askObjectAction );
			var taskId = askObjectAction.GetTaskId();

			var detectType = (DetectType)askObjectAction.DetectType;
			var detectDanger = (DetectDanger)askObjectAction.DetectDanger;

			// The task id selects the rule set. A task id not listed here throws
			// UnexpectedValueException, so a new task type needs its own case.
			switch ( taskId )
			{
				case PragueTaskId.Avs:
				case PragueTaskId.AvsRemote:
					return GetAvsAlertSeverity( detectType, alertType, detectDanger );

				case PragueTaskId.Oas:
				case PragueTaskId.OasHips:
				case PragueTaskId.OasUrlAdviser:
				case PragueTaskId.OasUrlAdviserLight:
				case PragueTaskId.OasMail:
				case PragueTaskId.OasMobileMessaging:
					return askObjectAction.GetOasAlertSeverity( alertType );

				case PragueTaskId.Sw2:
				case PragueTaskId.BehaviorDetection:
				case PragueTaskId.ExploitPrevention:
					return GetSw2AlertSeverity( askObjectAction );

				case PragueTaskId.Httpscan:
					return GetHttpscanAlertSeverity( detectDanger );

				case PragueTaskId.DeviceControl:
					return AlertSeverity.Medium;

				case PragueTaskId.Pm:
					return askObjectAction.GetMailCheckerAlertSeverity();

				default:
					throw new UnexpectedValueException( taskId );
			}
		}

		private static AlertSeverity GetAvsAlertSeverity( DetectType detectType, AskObjectActionAlertType alertType, DetectDanger detectDanger )
		{
			// The active-detect and passive rules differ only for Behavioral, which is Medium for
			// an active detect and High otherwise through the default case. Urgent is High in both
			// branches.
			if ( alertType == AskObjectActionAlertType.ActiveDetect )
			{
				switch ( detectType )
				{
					case DetectType.Riskware:
					case DetectType.Behavioral:
						return AlertSeverity.Medium;

					case DetectType.Malware:
					case DetectType.Adware:
					case DetectType.Pornware:
					case DetectType.PasswordProtectedExe:
						return detectDanger == DetectDanger.High
							? AlertSeverity.High
							: AlertSeverity.Medium;

					default:
						return AlertSeverity.High;
				}
			}

			switch ( detectType )
			{
				case DetectType.Urgent:
					return AlertSeverity.High;

				case DetectType.Riskware:
					return AlertSeverity.Medium;

				case DetectType.Malware:
				case DetectType.Adware:
				case DetectType.Pornware:
				case DetectType.PasswordProtectedExe:
					return detectDanger == DetectDanger.High
						? AlertSeverity.High
						: AlertSeverity.Medium;

				default:
					return AlertSeverity.High;
			}
		}

		private static AlertSeverity GetOasAlertSeverity( this AskObjectAction askObjectAction, AskObjectActionAlertType alertType )
		{
			// Special software categories give Medium before the detect group is checked. The
			// alertType argument plays no part in the result.
			if ( askObjectAction.IsSpecial() )
				return AlertSeverity.Medium;

			// The medium-danger groups give Medium. Every other group, including Malware,
			// KsnDetect and DangerousContent, gives High.
			switch ( askObjectAction.GetDetectGroup() )
			{
				case DetectGroup.MalwareMediumDanger:
				case DetectGroup.UnknownSoftware:
				case DetectGroup.PasswordProtectedMediumDanger:
				case DetectGroup.Adware:
				case DetectGroup.Pornware:
					return AlertSeverity.Medium;
			}

			return AlertSeverity.High;
		}

		private static AlertSeverity GetSw2AlertSeverity( AskObjectAction askObjectAction )
		{
			var detectType = (DetectType)askObjectAction.DetectType;
			var detectDanger = (DetectDanger)askObjectAction.DetectDanger;
			var detectStatus = (DetectStatus)askObjectAction.DetectStatus;

			// Exploit-prevention alerts are High whatever their danger level.
			if ( askObjectAction.GetSwAlertType() == SwAlertType.ExploitPrevention )
				return AlertSeverity.High;

			switch ( detectDanger )
			{
				case DetectDanger.High:
					// High danger stays High only for an exact detect that is not incurable. For
					// example, High danger with status IncurableObject drops to Medium.
					if ( detectStatus == DetectStatus.IncurableObject || !askObjectAction.IsExactDetect() )
					{
						return AlertSeverity.Medium;
					}
					return AlertSeverity.High;

				case DetectDanger.Medium:
					return AlertSeverity.Medium;

				case DetectDanger.Suspicious:
					// At Suspicious danger only Riskware rises to Medium, and any other type is
					// Low. Danger values not handled here also end as Low.
					return detectType == DetectType.Riskware
						? AlertSeverity.Medium
						: AlertSeverity.Low;
			}

			return AlertSeverity.Low;
		}

		private static AlertSeverity GetHttpscanAlertSeverity( DetectDanger detectDanger )
		{
			switch ( detectDanger )
			{
				case DetectDanger.High:
					return AlertSeverity.High;

				case DetectDanger.Medium:
				case DetectDanger.Suspicious:
					return AlertSeverity.Medium;

				case DetectDanger.Low:
					return AlertSeverity.Low;
			}

			// A danger value outside the four handled cases throws instead of falling back to a
			// default severity.
			throw new UnexpectedValueException( detectDanger );
		}

		private static AlertSeverity GetMailCheckerAlertSeverity( [NotNull] this AskObjectAction askObjectAction )
		{
			// The mail checker uses the same group mapping as the OAS rule but skips the
			// special-category check.
			switch ( askObjectAction.GetDetectGroup() )
			{
				case DetectGroup.MalwareMediumDanger:
				case DetectGroup.UnknownSoftware:
				case DetectGroup.PasswordProtectedMediumDanger:
				case DetectGroup.Adware:
				case DetectGroup.Pornware:
					return AlertSeverity.Medium;
			}
			return AlertSeverity.High;
		}
	}
}
