/*
 * Wraps the native Hips settings block, which extends EnabledSettings, and defines value equality
 * across the base settings and ten settings values: resources, privileges, application groups,
 * exclusions and several switches and ids. Each value is a wrapper with its own Equals, so the
 * comparison descends through them into nested rules and applications.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3912096438u)]
	public partial class HipsSettings : EnabledSettings, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal unsafe global::ksc_settings_compatibility.Hips.HipsSettings* NativePointer()
		{
			return (global::ksc_settings_compatibility.Hips.HipsSettings*)GetNativeValue();
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals([global::System.Diagnostics.CodeAnalysis.AllowNull] object obj)
		{
			if (obj == null)
			{
				return false;
			}
			HipsSettings hipsSettings = obj as HipsSettings;
			if (hipsSettings == null)
			{
				return false;
			}
			bool num = false;
			// EnabledSettings.Equals runs first. Each later pair is read and compared only if
			// every earlier one matched, so the first difference ends the chain with num false.
			if (base.Equals((object)hipsSettings))
			{
				// Resources and Exclusions share the PolicyValue84d0076e type, so both are
				// compared by the same Equals logic.
				PolicyValue84d0076e resources = Resources;
				PolicyValue84d0076e resources2 = hipsSettings.Resources;
				if (resources.Equals(resources2))
				{
					PolicyValue81596498 privileges = Privileges;
					PolicyValue81596498 privileges2 = hipsSettings.Privileges;
					if (privileges.Equals(privileges2))
					{
						// AppGroups is compared through PolicyValued2f54dde.Equals, which reaches
						// into every group's applications and their rule lists.
						PolicyValued2f54dde appGroups = AppGroups;
						PolicyValued2f54dde appGroups2 = hipsSettings.AppGroups;
						if (appGroups.Equals(appGroups2))
						{
							PolicyValue84d0076e exclusions = Exclusions;
							PolicyValue84d0076e exclusions2 = hipsSettings.Exclusions;
							if (exclusions.Equals(exclusions2))
							{
								PolicyValuea0fc73cf updateRulesFromKSN = UpdateRulesFromKSN;
								PolicyValuea0fc73cf updateRulesFromKSN2 = hipsSettings.UpdateRulesFromKSN;
								if (updateRulesFromKSN.Equals(updateRulesFromKSN2))
								{
									PolicyValuea0fc73cf trustSignedApps = TrustSignedApps;
									PolicyValuea0fc73cf trustSignedApps2 = hipsSettings.TrustSignedApps;
									if (trustSignedApps.Equals(trustSignedApps2))
									{
										PolicyValuea211699a moveAppGroupId = MoveAppGroupId;
										PolicyValuea211699a moveAppGroupId2 = hipsSettings.MoveAppGroupId;
										if (moveAppGroupId.Equals(moveAppGroupId2))
										{
											// This entry is an EnabledIntegerValue rather than a
											// policy value, so both its Enabled and its Value
											// parts must match.
											EnabledIntegerValue deleteRulesForAppsNotStartedInMinutes = DeleteRulesForAppsNotStartedInMinutes;
											EnabledIntegerValue deleteRulesForAppsNotStartedInMinutes2 = hipsSettings.DeleteRulesForAppsNotStartedInMinutes;
											if (deleteRulesForAppsNotStartedInMinutes.Equals(deleteRulesForAppsNotStartedInMinutes2))
											{
												PolicyValuea211699a defaultAppGroupId = DefaultAppGroupId;
												PolicyValuea211699a defaultAppGroupId2 = hipsSettings.DefaultAppGroupId;
												if (defaultAppGroupId.Equals(defaultAppGroupId2))
												{
													PolicyValuea0fc73cf notifyOnly = NotifyOnly;
													PolicyValuea0fc73cf notifyOnly2 = hipsSettings.NotifyOnly;
													num = notifyOnly.Equals(notifyOnly2);
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			bool result = num;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
