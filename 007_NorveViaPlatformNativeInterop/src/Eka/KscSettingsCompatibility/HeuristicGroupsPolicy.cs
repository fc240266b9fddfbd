/*
 * Wraps a native policy value whose payload is a list of heuristic groups, exposing it as an IList
 * view bound to the holder's memory. Value builds a HeuristicGroupCollection over a
 * StructHolderFieldReference each time it is read. Equals compares two policies by that list plus
 * their Mandatory and Locked flags.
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

	[NativeStructInfo( Id = 2366957780u )]
	public partial class HeuristicGroupsPolicy : EkaStruct, IUnknownStruct
	{
		internal unsafe HeuristicGroupsPolicy(IStructHolder holder)
			: base(holder, 2366957780u)
		{
		}
		internal unsafe HeuristicGroupsPolicy(IStructHolder owner, void* pointer)
			: base(owner, pointer, 2366957780u)
		{
		}
		protected unsafe HeuristicGroupsPolicy(IStructHolder owner, void* pointer, UInt32 id)
			: base(owner, pointer, id)
		{
		}
		protected HeuristicGroupsPolicy(IStructHolder holder, UInt32 id)
			: base(holder, id)
		{
		}

		/// <summary>
		/// The native layout for this policy is SettingsRecord06; the cast only reinterprets the
		/// address from GetNativeValue.
		/// </summary>
		internal unsafe global::ksc_settings_compatibility.SettingsRecord06* GetNativePointer()
		{
			return (global::ksc_settings_compatibility.SettingsRecord06*)GetNativeValue();
		}

		public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl.HeuristicGroup > Value
		{
			get
			{
				void* _item_ = GetNativeValue();
				// The field reference pairs m_holder with the address, so the collection stays
				// tied to the holder that owns the memory.
				global::NorveVia.Platform.NativeInterop.Details.HeuristicGroupCollection _wrappedResult_ = new global::NorveVia.Platform.NativeInterop.Details.HeuristicGroupCollection(new StructHolderFieldReference(m_holder, _item_));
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

			global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.HeuristicGroupsPolicy _that_ = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.HeuristicGroupsPolicy;
			if (_that_ == null)
			{
				return false;
			}
			
			// SequenceEqual compares element by element in order. Lists holding the same groups in
			// a different order, or of different lengths, are unequal; two empty lists are equal.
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
