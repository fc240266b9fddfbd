/*
 * Maps protection, weak-settings and patch-management notifications to their view models.
 * TryCreateViewModel filters by the helper checks. CreateViewModel then builds the notification's
 * command list, wraps it in a ProtectionNotificationBuilder, and picks the view-model type and
 * payload by NotificationId. The builder registers the commands before building and afterwards
 * points each command at the new view model, so commands and view model refer to each other. Ids
 * that pass the filter but match no arm reach TraceAndReturnDefault.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory {
	public sealed class ProtectionNotificationViewModelFactory : KisNotificationViewModelFactory {
		private readonly IUnityContainer _container;

		/// <summary>
		/// Ids listed here get their commands from CreateCommandsWithoutAssertOnNull; every other
		/// id uses CreateCommandsWithAssertOnNull.
		/// </summary>
		private static readonly NotificationId[] _notificationsWithNullableActions = new NotificationId[] {
			NotificationId.NetworkWeakSetting // reading: WirelessNetworkWeakProtectionSettings, the id that carries NetworkWeakSettingsData
		};

		public ProtectionNotificationViewModelFactory( IUnityContainer container,
													Lazy<NotificationActionProvider> notificationActionProvider )
			: base( notificationActionProvider ) {
			// The same container is handed to every builder this factory creates, one builder per
			// notification.
			_container = Guard.EnsureArgumentIsNotNull(container, nameof( container ));
		}

		/// <summary>
		/// CreateViewModel only runs for notifications that IsProtectionNotification accepts.
		/// </summary>
		public override Option<NotificationViewModel> TryCreateViewModel( Notification notification ) {
			Guard.ArgumentIsNotNull(notification, nameof( notification ));

			return Option.Some(notification )
				.If( IsProtectionNotification)
				.Lift( CreateViewModel);
		}

		NotificationViewModel CreateViewModel( Notification notification ) {
			// The command variant is chosen by membership in _notificationsWithNullableActions. At
			// this point the commands exist but have no view model yet; the builder sets it in
			// Build.
			var commands = notification.NotificationId.In(_notificationsWithNullableActions) ? CreateCommandsWithoutAssertOnNull( notification ) : CreateCommandsWithAssertOnNull(notification);
			var builder = new ProtectionNotificationBuilder( _container, notification, this, commands );


			// Each arm that reads a payload calls GetData with the data type tied to that id and
			// adds it to the builder with With. The task-disabled arms add the ProtectionData
			// component id instead, and TaskDisabled also adds TryGetCustomizedData. The remaining
			// arms build from the notification and commands alone, mostly as
			// ProblemNotificationViewModel or CustomNotificationViewModel.
			return notification.NotificationId switch
			{
				NotificationId.AccountWeakPasswordProtection =>
					builder.With( notification.GetData< AccountPasswordProblemData>() )
						.Build< WeakPasswordViewModel>(),

				NotificationId.OpenPorts => // reading: OpenPortsProtection, the id that carries OpenPortsData
					builder.With( notification.GetData< OpenPortsData>() )
						.Build< OpenPortsNotificationViewModel>(),

				NotificationId.NetworkWeakSetting => // reading: WirelessNetworkWeakProtectionSettings, the id that carries NetworkWeakSettingsData
					builder.With( notification.GetData< NetworkWeakSettingsData>() )
						.Build< WirelessNetworkWeakSettingNotificationViewModel>(),

				NotificationId.WeakSettingsGroup or // reading: each component's weak-settings id; one group id carries WeakSettingsGroupData
				NotificationId.WeakSettingsGroup or // reading: as above
				NotificationId.WeakSettingsGroup or // reading: as above
				NotificationId.WeakSettingsGroup or // reading: as above
				NotificationId.WeakSettingsGroup or // reading: as above
				NotificationId.WeakSettingsGroup or // reading: as above
				NotificationId.WeakSettingsGroup // reading: as above
					=> builder.With( notification.GetData< WeakSettingsGroupData>() )
						.Build< WeakSettingsViewModel>(),

				NotificationId.PatchManagementFileTypeProhibited =>
					builder.With( notification.GetData< ThirdPartyUpdatesData>() )
						.Build< ThirdPartyUpdatesViewModel>(),

				NotificationId.TaskDisabledLicenseIssue => // reading: TaskDisabledByLicenseProtection
					builder.With( GetComponent( notification ) )
						.Build< TaskDisabledLicenseIssueNotificationViewModel>(),

				NotificationId.TaskDisabled => // reading: TaskDisabledProtection
					builder.With( GetComponent( notification ) )
						.With( notification.TryGetCustomizedData() )
						.Build< TaskDisabledNotificationViewModel>(),

				NotificationId.NotDefaultSecurityApplication => // reading: NotDefaultSecurityApplicationProtection
					builder.Build<NotDefaultSecurityApplicationViewModel>(),

				NotificationId.AccountPasswordProtection or

				// AntiDdos
				NotificationId.AntiDdosAttack or
				NotificationId.AntiDdosProtectionLimitationsMessage or

				// Antispam
				NotificationId.AntispamDisabledOnProtectionFaultObfuscated or

				// Network monitor
				NotificationId.PortScan or
				NotificationId.HostIsTooActive or

				// File antivirus
				NotificationId.VirusFound or
				NotificationId.SuspiciousObjectFound or
				NotificationId.UntreatedObjectsAfterDatabaseUpdate or
				NotificationId.UntreatedObjectsAfterQuarantineRestore or
				NotificationId.UntreatedObjectsAfterQuarantineRestoreWithoutRetry or
				NotificationId.McosProtectionErrorInBuniProtectMod or
				NotificationId.QuarantineIsAlmostFull or

				// ProvidersProtection
				NotificationId.MailAntiphishingProblem or
				NotificationId.WebAntiphishingProblem or
				NotificationId.MailAntivirusProblem or
				NotificationId.WebAntivirusProblem or
				NotificationId.WebAntivirusProblemBrowserRestart or

				// Safe money
				NotificationId.ProtectedBrowserCameraAccessAllowed
					=> builder.Build< ProblemNotificationViewModel>(),

				NotificationId.WaitingForRestart or
				NotificationId.ObjectMemoryAddedToReboot or
				NotificationId.SelfProtectionAccess or

				NotificationId.SafeMoneyProductBroken or
				NotificationId.SafeMoneyBrowserBroken or
				NotificationId.SafeMoneyBrowserNotSupported or
				NotificationId.SafeMoneyModulesConflict or
				NotificationId.SafeMoneyNotEnoughMemory
					=> builder.Build< CustomNotificationViewModel>(),

				NotificationId.DebuggingEnabled => // reading: DebuggingMechanismsProtection
					builder.Build< DebuggingMechanismsViewModel>(),

				_ => TraceAndReturnDefault( notification.NotificationId )
			};
		}

		/// <summary>
		/// An id is accepted if any of the three helper groups claims it. An accepted id that has
		/// no arm in CreateViewModel still reaches the default arm there.
		/// </summary>
		static bool IsProtectionNotification( Notification notification )
		{ return NotificationsHelpers.IsProtectionNotification( notification.NotificationId ) || NotificationsHelpers.IsWeakSettingsNotification( notification.NotificationId ) || NotificationsHelpers.IsPatchManagementNotification( notification.NotificationId ); }

		/// <summary>
		/// A builder bound to one notification and its command list, extending the base builder's
		/// Build with the command wiring below.
		/// </summary>
		class ProtectionNotificationBuilder : NotificationBuilder< ProblemNotificationViewModel>
		{
			/// <summary>
			/// This is the same list instance that is registered through SetDependency and later
			/// given the view model reference.
			/// </summary>
			private readonly IList< NotificationCommand> _commands;

			public ProtectionNotificationBuilder( IUnityContainer container, Notification notification,
												ProtectionNotificationViewModelFactory protectionNotificationFactory,
												IList< NotificationCommand > commands )
				: base( container, notification, protectionNotificationFactory )
			{
				_commands = Guard.EnsureArgumentIsNotNull(commands, nameof( commands ));
				// Registers the commands with the base builder before any Build call, so they are
				// in place when the view model is created.
				SetDependency( _commands );
			}

			/// <summary>
			/// Builds through the base, then sets each command's ViewModel to the result. If Build
			/// is called twice, the commands end up pointing at the later view model.
			/// </summary>
			public override T Build< T>() {
				var viewModel = base.Build<T>();
				foreach (var command in _commands) {
					command.ViewModel = viewModel;
				}

				return viewModel;
			}
		}

		/// <summary>
		/// Used by both task-disabled arms; it reads the component id from the notification's
		/// ProtectionData payload.
		/// </summary>
		static ProtectionComponentId GetComponent( Notification notification ) {
			return notification.GetData< ProtectionData>().ComponentId;
		}
	}
}
