/*
 * Maps the native network logon rule of the log inspector onto a managed wrapper over holder-owned
 * memory. Enable is read as a PolicyValuea0fc73cf built on the record's address and holder. Equals
 * compares six members, from Enable through TrustedIps, each with its own Equals.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector {
	[NativeStructInfo( Id = 3048828329u )]
	public partial class NetworkLogonRule : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Holder-only form, tagged with the id 3048828329 declared in the attribute.
		/// </summary>
		internal unsafe NetworkLogonRule(IStructHolder holder)
			: base(holder, 3048828329u)
		{
		}
		/// <summary>
		/// Wraps an address held by owner; the id passed to the base is the fixed one for this
		/// record.
		/// </summary>
		internal unsafe NetworkLogonRule(IStructHolder owner, void* pointer)
			: base(owner, pointer, 3048828329u)
		{
		}
		protected unsafe NetworkLogonRule(IStructHolder owner, void* pointer, UInt32 id)
			: base(owner, pointer, id)
		{
		}
		protected NetworkLogonRule(IStructHolder holder, UInt32 id)
			: base(holder, id)
		{
		}

		/// <summary>
		/// Typed view of the same address, for internal code that needs the native NetworkLogonRule
		/// layout.
		/// </summary>
		internal unsafe global::ksc_settings_compatibility.LogInspector.NetworkLogonRule* GetNativePointer()
		{
			return (global::ksc_settings_compatibility.LogInspector.NetworkLogonRule*)GetNativeValue();
		}

		public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Enable
		{
			get
			{
				// The address is fetched from GetNativeValue on every read and not stored in a
				// field.
				global::ksc_settings_compatibility.LogInspector.NetworkLogonRule* _result_ = (global::ksc_settings_compatibility.LogInspector.NetworkLogonRule*)GetNativeValue();
				global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf _wrappedResult_ = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, _result_);
				global::System.GC.KeepAlive(this);
				return _wrappedResult_;
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.NetworkLogonRule _that_ = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.NetworkLogonRule;
			if (_that_ == null)
			{
				return false;
			}
			
			// Terms are checked in the listed order and evaluation stops at the first mismatch.
			// The time bounds are compared before the trusted users and addresses.
			bool _result_ = Enable.Equals(_that_.Enable) &&
				StartTime.Equals(_that_.StartTime) &&
				EndTime.Equals(_that_.EndTime) &&
				TrustedUsers.Equals(_that_.TrustedUsers) &&
				LoginsOfTrustedUsers.Equals(_that_.LoginsOfTrustedUsers) &&
				TrustedIps.Equals(_that_.TrustedIps)
			;
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);
			return _result_;
		}
	}
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector
{
}
