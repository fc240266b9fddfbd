/*
 * Gives managed access to one custom log inspector rule stored in native memory. Enable reads and
 * writes the rule's first byte directly. Equals compares Enable, RuleName, LogName, Source and the
 * EventIds sequence. Lists of these rules come from PolicyValuecffda15d.Value.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector {

	[NativeStructInfo( Id = 704089160u )]
	public partial class CustomRule : EkaStruct, IUnknownStruct
	{
		internal unsafe CustomRule(IStructHolder holder)
			: base(holder, 704089160u)
		{
		}
		internal unsafe CustomRule(IStructHolder owner, void* pointer)
			: base(owner, pointer, 704089160u)
		{
		}
		protected unsafe CustomRule(IStructHolder owner, void* pointer, UInt32 id)
			: base(owner, pointer, id)
		{
		}
		protected CustomRule(IStructHolder holder, UInt32 id)
			: base(holder, id)
		{
		}

		internal unsafe global::ksc_settings_compatibility.LogInspector.CustomRule* GetNativePointer()
		{
			return (global::ksc_settings_compatibility.LogInspector.CustomRule*)GetNativeValue();
		}

		public unsafe bool Enable
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Any nonzero byte reads as true, so a stored 2 comes back as true; only 0 is
				// false.
				bool _result_ = (*((byte*)GetNativeValue())) != 0;
				global::System.GC.KeepAlive(this);
				return _result_;
			}
			// The setter stores a managed bool, one byte wide, at the same address the getter
			// reads.
			[param:MarshalAs(UnmanagedType.U1)]
			set
			{
				*((bool*)GetNativeValue()) = value;
				global::System.GC.KeepAlive(this);
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.CustomRule _that_ = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.CustomRule;
			if (_that_ == null)
			{
				return false;
			}
			
			// Scalars use == and EventIds uses SequenceEqual, so the same IDs in a different
			// order, such as [1, 2] against [2, 1], make the rules unequal.
			bool _result_ = this.Enable == _that_.Enable &&
				this.RuleName == _that_.RuleName &&
				this.LogName == _that_.LogName &&
				this.Source == _that_.Source &&
				global::System.Linq.Enumerable.SequenceEqual(this.EventIds, _that_.EventIds)
			;
			// Both objects stay reachable until all native reads for the comparison are done.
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
