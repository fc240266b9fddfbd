/*
 * Wraps a native password-policy settings record with struct id 1642319171 and defines value
 * equality over five policy members: the deprecated-password warning, the change recommendation,
 * the minimum length and the two enable flags. Instances are built from holders, with internal
 * constructors fixing the id and protected ones letting a derived type supply its own.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.PasswordPolicyCheck
{
	[NativeStructInfoAttribute(Id=1642319171)]
	public partial class PasswordPolicyCheckSettings : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Returns the native address typed as the settings layout, for code that reads the fields
		/// directly.
		/// </summary>
		internal unsafe bl.password_policy_check.PasswordPolicyCheckSettings* GetNativePasswordPolicyCheckSettingsPointer()
		{
			return (bl.password_policy_check.PasswordPolicyCheckSettings*)GetNativeValue();
		}
		internal PasswordPolicyCheckSettings(IStructHolder holder)
			: base(holder, 1642319171u)
		{
		}
		
		internal unsafe PasswordPolicyCheckSettings(IStructHolder owner, void* pointer)
			: base(owner, pointer, 1642319171u)
		{
		}
		
		protected unsafe PasswordPolicyCheckSettings(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		
		protected PasswordPolicyCheckSettings(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			PasswordPolicyCheckSettings passwordPolicyCheckSettings = obj as PasswordPolicyCheckSettings;
			if (passwordPolicyCheckSettings == null)
			{
				return false;
			}
			bool result;
			// Settings are equal only if all five members match. The || chain returns false at the
			// first difference, so MinPasswordLength 8 against 12 decides the result without
			// reading either enable flag.
			if (DeprecatedPasswordWarning != passwordPolicyCheckSettings.DeprecatedPasswordWarning || ChangePasswordRecommendation != passwordPolicyCheckSettings.ChangePasswordRecommendation || MinPasswordLength != passwordPolicyCheckSettings.MinPasswordLength || EnableDeprecatedPasswordCheck != passwordPolicyCheckSettings.EnableDeprecatedPasswordCheck || EnablePasswordLengthCheck != passwordPolicyCheckSettings.EnablePasswordLengthCheck)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			// Holds both wrappers until all five native reads are complete.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
