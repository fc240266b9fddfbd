/*
 * Wraps two native records of the adaptive anomalies control settings, the message templates and
 * the main settings, as views over memory held by an IStructHolder. Each getter reads the record's
 * address from GetNativeValue and wraps it in a typed policy value on the same holder. It then
 * calls GC.KeepAlive on this object so it stays reachable until the pointer is no longer needed.
 * Both Equals overrides compare members in a fixed order and return false early for null or a
 * different type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl {
	[NativeStructInfo( Id = 843763628u )]
	public partial class MessageTemplates : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Holder-only form: no address is given, and the type id 843763628 from the attribute is
		/// passed to the base.
		/// </summary>
		internal unsafe MessageTemplates(IStructHolder holder)
			: base(holder, 843763628u)
		{
		}
		/// <summary>
		/// Wraps an address that already lives under owner, using the same fixed id.
		/// </summary>
		internal unsafe MessageTemplates(IStructHolder owner, void* pointer)
			: base(owner, pointer, 843763628u)
		{
		}
		/// <summary>
		/// Lets a subclass pass a different id while reusing this wrapper's members.
		/// </summary>
		protected unsafe MessageTemplates(IStructHolder owner, void* pointer, UInt32 id)
			: base(owner, pointer, id)
		{
		}
		protected MessageTemplates(IStructHolder holder, UInt32 id)
			: base(holder, id)
		{
		}

		/// <summary>
		/// Same address as GetNativeValue, typed as the native MessageTemplates layout for internal
		/// callers.
		/// </summary>
		internal unsafe global::ksc_settings_compatibility.AdaptiveAnomaliesControl.MessageTemplates* GetNativePointer()
		{
			return (global::ksc_settings_compatibility.AdaptiveAnomaliesControl.MessageTemplates*)GetNativeValue();
		}

		public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 MessageDeny
		{
			get
			{
				global::ksc_settings_compatibility.AdaptiveAnomaliesControl.MessageTemplates* _result_ = (global::ksc_settings_compatibility.AdaptiveAnomaliesControl.MessageTemplates*)GetNativeValue();
				// The returned wrapper is built on the same holder and the address just read.
				global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 _wrappedResult_ = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338(m_holder, _result_);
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

			global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl.MessageTemplates _that_ = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl.MessageTemplates;
			if (_that_ == null)
			{
				return false;
			}
			
			// Fields are compared in order and the && chain stops at the first mismatch. If two
			// templates differ only in ComplainSubject, all four comparisons run; if they differ
			// in MessageDeny, only one runs.
			bool _result_ = MessageDeny.Equals(_that_.MessageDeny) &&
				ComplainBody.Equals(_that_.ComplainBody) &&
				ComplainRecipient.Equals(_that_.ComplainRecipient) &&
				ComplainSubject.Equals(_that_.ComplainSubject)
			;
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);
			return _result_;
		}
	}

	[NativeStructInfo( Id = 2835894146u )]
	public partial class Settings : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Same four construction paths as MessageTemplates, but with the id 2835894146 of the
		/// settings record.
		/// </summary>
		internal unsafe Settings(IStructHolder holder)
			: base(holder, 2835894146u)
		{
		}
		internal unsafe Settings(IStructHolder owner, void* pointer)
			: base(owner, pointer, 2835894146u)
		{
		}
		protected unsafe Settings(IStructHolder owner, void* pointer, UInt32 id)
			: base(owner, pointer, id)
		{
		}
		protected Settings(IStructHolder holder, UInt32 id)
			: base(holder, id)
		{
		}

		internal unsafe global::ksc_settings_compatibility.AdaptiveAnomaliesControl.Settings* GetNativePointer()
		{
			return (global::ksc_settings_compatibility.AdaptiveAnomaliesControl.Settings*)GetNativeValue();
		}

		public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Enabled
		{
			get
			{
				global::ksc_settings_compatibility.AdaptiveAnomaliesControl.Settings* _result_ = (global::ksc_settings_compatibility.AdaptiveAnomaliesControl.Settings*)GetNativeValue();
				// Each read creates a new wrapper, so callers should compare Enabled values with
				// Equals rather than by reference.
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

			global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl.Settings _that_ = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl.Settings;
			if (_that_ == null)
			{
				return false;
			}
			
			// A null argument or one of another type returns false before any field is read.
			bool _result_ = Enabled.Equals(_that_.Enabled) &&
				HeuristicGroups.Equals(_that_.HeuristicGroups) &&
				MessageTemplates.Equals(_that_.MessageTemplates)
			;
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);
			return _result_;
		}
	}
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl
{
}
