/*
 * Wraps a native policy value whose payload is the list of custom log inspector rules, exposed as
 * an IList of CustomRule over the holder's memory. Value creates a
 * LogInspectorCustomRuleCollection on a StructHolderFieldReference at each read. Equals compares
 * the list in order plus the Mandatory and Locked flags. CustomRules.Rules returns instances of
 * this class.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility {

	[NativeStructInfo( Id = 3489505629u )]
	public partial class PolicyValuecffda15d : EkaStruct, IUnknownStruct
	{
		internal unsafe PolicyValuecffda15d(IStructHolder holder)
			: base(holder, 3489505629u)
		{
		}
		internal unsafe PolicyValuecffda15d(IStructHolder owner, void* pointer)
			: base(owner, pointer, 3489505629u)
		{
		}
		protected unsafe PolicyValuecffda15d(IStructHolder owner, void* pointer, UInt32 id)
			: base(owner, pointer, id)
		{
		}
		protected PolicyValuecffda15d(IStructHolder holder, UInt32 id)
			: base(holder, id)
		{
		}

		/// <summary>
		/// LargeBlock10 is the native layout name for this value; the cast only retypes the
		/// address.
		/// </summary>
		internal unsafe global::ksc_settings_compatibility.LargeBlock10* GetNativePointer()
		{
			return (global::ksc_settings_compatibility.LargeBlock10*)GetNativeValue();
		}

		public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.CustomRule > Value
		{
			get
			{
				void* _item_ = GetNativeValue();
				// Binding the collection to a field reference on m_holder ties its element access
				// to the holder that owns the memory.
				global::NorveVia.Platform.NativeInterop.Details.LogInspectorCustomRuleCollection _wrappedResult_ = new global::NorveVia.Platform.NativeInterop.Details.LogInspectorCustomRuleCollection(new StructHolderFieldReference(m_holder, _item_));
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

			global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuecffda15d _that_ = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuecffda15d;
			if (_that_ == null)
			{
				return false;
			}
			
			// SequenceEqual uses CustomRule.Equals per element, so one differing rule, a changed
			// order or a different count makes the values unequal before the flags are checked.
			bool _result_ = global::System.Linq.Enumerable.SequenceEqual(Value, _that_.Value) &&
				Mandatory == _that_.Mandatory &&
				Locked == _that_.Locked
			;
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);
			return _result_;
		}
	}
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
}
