/*
 * Gives read-only managed access to a native ucp.facade.ChildAccountProfile: two strings at byte
 * offsets 0 and 32, and a list of ProfileKeyValue entries at offset 64. Each getter computes the
 * field address from m_holder.GetValue() again, so nothing is cached between calls.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
	[Details.NativeStructInfo(Id = 537760703)]
	public class ChildAccountProfile : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal ChildAccountProfile(Details.IStructHolder holder) : base(holder, 537760703)
		{
		}

		internal unsafe ChildAccountProfile(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 537760703)
		{
		}

		protected unsafe ChildAccountProfile(Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected ChildAccountProfile(Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}

		internal unsafe ucp.facade.ChildAccountProfile* v()
		{
			return (ucp.facade.ChildAccountProfile*) m_holder.GetValue();
		}

		public unsafe string ChildAccountId
		{
			get
			{
				// Each read builds a fresh managed string from the pointer that Module1.afxy
				// returns for the field at offset 0.
				string _rvalue = new string(Module1.afxy((eka.types.ev*) m_holder.GetValue()));
				GC.KeepAlive(this);
				return _rvalue;
			}
		}

		public unsafe string ChildAccountType
		{
			get
			{
				string _rvalue = new string(Module1.afxy((eka.types.ev*) (((nint) m_holder.GetValue()) + 32)));
				GC.KeepAlive(this);
				return _rvalue;
			}
		}

		public unsafe IList<ProfileKeyValue> ProfileKeyValueData
		{
			get
			{
				void* pValue = (void*) (((nint) m_holder.GetValue()) + 64);
				// The list is created over a StructHolderFieldReference that pairs m_holder with
				// the field address at offset 64.
				Details.EkaList<ProfileKeyValue> _rvalue = new Details.EkaList<ProfileKeyValue>(new Details.StructHolderFieldReference(m_holder, pValue));
				GC.KeepAlive(this);
				return _rvalue;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			ChildAccountProfile o = obj as ChildAccountProfile;
			if (o == null)
				return false;
			// The strings compare by ordinal value. SequenceEqual checks the lists element by
			// element with ProfileKeyValue.Equals, so the same entries in another order, such as
			// [a, b] against [b, a], make two profiles unequal.
			bool _rvalue = ChildAccountId == o.ChildAccountId && ChildAccountType == o.ChildAccountType
			               && ProfileKeyValueData.SequenceEqual(o.ProfileKeyValueData);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return _rvalue;
		}
	}
}
