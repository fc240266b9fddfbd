/*
 * Holds the log inspector's custom rules as a native record and exposes them through a single
 * Rules policy value. Reading Rules wraps the record's address in a PolicyValuecffda15d on the
 * same holder, and that value's Value list yields CustomRule objects. Equality therefore cascades:
 * CustomRules.Equals calls PolicyValuecffda15d.Equals, which runs SequenceEqual over
 * CustomRule.Equals.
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
	/// <summary>
	/// Not partial, so Rules is the only member this class exposes.
	/// </summary>
	[NativeStructInfo( Id = 1663103269u )]
	public class CustomRules : EkaStruct, IUnknownStruct
	{
		internal unsafe CustomRules(IStructHolder holder)
			: base(holder, 1663103269u)
		{
		}
		internal unsafe CustomRules(IStructHolder owner, void* pointer)
			: base(owner, pointer, 1663103269u)
		{
		}
		protected unsafe CustomRules(IStructHolder owner, void* pointer, UInt32 id)
			: base(owner, pointer, id)
		{
		}
		protected CustomRules(IStructHolder holder, UInt32 id)
			: base(holder, id)
		{
		}

		/// <summary>
		/// Casts the address to the native CustomRules layout for internal code.
		/// </summary>
		internal unsafe global::ksc_settings_compatibility.LogInspector.CustomRules* GetNativePointer()
		{
			return (global::ksc_settings_compatibility.LogInspector.CustomRules*)GetNativeValue();
		}

		public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuecffda15d Rules
		{
			get
			{
				global::ksc_settings_compatibility.LogInspector.CustomRules* _result_ = (global::ksc_settings_compatibility.LogInspector.CustomRules*)GetNativeValue();
				global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuecffda15d _wrappedResult_ = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuecffda15d(m_holder, _result_);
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

			global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.CustomRules _that_ = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.CustomRules;
			if (_that_ == null)
			{
				return false;
			}
			
			// Only Rules takes part, so two records are equal exactly when their rule lists and
			// their Mandatory and Locked flags match.
			bool _result_ = Rules.Equals(_that_.Rules)
			;
			// The paired KeepAlive calls keep both wrappers alive until the comparison's native
			// reads are finished.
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
