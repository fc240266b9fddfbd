/*
 * Wraps a predefined log inspector rule whose only exposed member is Enable, a policy value over
 * the same native address and holder. The class is not partial, so Equals, which compares Enable
 * alone, covers everything this wrapper shows.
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
	[NativeStructInfo( Id = 1363090585u )]
	public class PredefinedRule : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Creates the wrapper from a holder with the attribute's id 1363090585.
		/// </summary>
		internal unsafe PredefinedRule(IStructHolder holder)
			: base(holder, 1363090585u)
		{
		}
		/// <summary>
		/// Wraps an existing native address under owner with the same fixed id.
		/// </summary>
		internal unsafe PredefinedRule(IStructHolder owner, void* pointer)
			: base(owner, pointer, 1363090585u)
		{
		}
		/// <summary>
		/// Subclasses can pass their own id through this form.
		/// </summary>
		protected unsafe PredefinedRule(IStructHolder owner, void* pointer, UInt32 id)
			: base(owner, pointer, id)
		{
		}
		protected PredefinedRule(IStructHolder holder, UInt32 id)
			: base(holder, id)
		{
		}

		internal unsafe global::ksc_settings_compatibility.LogInspector.PredefinedRule* GetNativePointer()
		{
			return (global::ksc_settings_compatibility.LogInspector.PredefinedRule*)GetNativeValue();
		}

		public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Enable
		{
			get
			{
				global::ksc_settings_compatibility.LogInspector.PredefinedRule* _result_ = (global::ksc_settings_compatibility.LogInspector.PredefinedRule*)GetNativeValue();
				// The policy value shares m_holder, so its memory belongs to the same holder as
				// this rule.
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

			global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.PredefinedRule _that_ = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.PredefinedRule;
			if (_that_ == null)
			{
				return false;
			}
			
			// Two rules are equal exactly when their Enable values are equal by
			// PolicyValuea0fc73cf.Equals; null or another type has already yielded false.
			bool _result_ = Enable.Equals(_that_.Enable)
			;
			// Pins both wrappers until the native reads inside the comparison are done.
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
