/*
 * Presents the native brute-force rule record of the log inspector as a managed object over
 * holder-owned memory. Enable wraps the record's address in a PolicyValuea0fc73cf on the same
 * holder. Equals compares two rules by Enable, CountFailure and PeriodSecond. PredefinedRules
 * builds instances of this class through the owner-and-pointer constructor.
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
	[NativeStructInfo( Id = 2077522524u )]
	public partial class BruteForceRule : EkaStruct, IUnknownStruct
	{
		internal unsafe BruteForceRule(IStructHolder holder)
			: base(holder, 2077522524u)
		{
		}
		/// <summary>
		/// This is the form PredefinedRules.BruteForce calls, passing its own holder and address.
		/// </summary>
		internal unsafe BruteForceRule(IStructHolder owner, void* pointer)
			: base(owner, pointer, 2077522524u)
		{
		}
		/// <summary>
		/// Protected so a derived rule type can pass its own id.
		/// </summary>
		protected unsafe BruteForceRule(IStructHolder owner, void* pointer, UInt32 id)
			: base(owner, pointer, id)
		{
		}
		protected BruteForceRule(IStructHolder holder, UInt32 id)
			: base(holder, id)
		{
		}

		internal unsafe global::ksc_settings_compatibility.LogInspector.BruteForceRule* GetNativePointer()
		{
			return (global::ksc_settings_compatibility.LogInspector.BruteForceRule*)GetNativeValue();
		}

		public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Enable
		{
			get
			{
				global::ksc_settings_compatibility.LogInspector.BruteForceRule* _result_ = (global::ksc_settings_compatibility.LogInspector.BruteForceRule*)GetNativeValue();
				global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf _wrappedResult_ = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, _result_);
				// GC.KeepAlive comes after the wrapper is built because that is the last use of
				// the raw pointer.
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

			global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.BruteForceRule _that_ = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.BruteForceRule;
			if (_that_ == null)
			{
				return false;
			}
			
			// Each term goes through the policy value's Equals; the first false term ends the
			// comparison without reading the rest.
			bool _result_ = Enable.Equals(_that_.Enable) &&
				CountFailure.Equals(_that_.CountFailure) &&
				PeriodSecond.Equals(_that_.PeriodSecond)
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
