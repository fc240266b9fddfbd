/*
 * Read-only wrapper over one native ucp.facade.ProfileKeyValue entry, the element type of
 * ChildAccountProfile.ProfileKeyValueData. Key is read from offset 0 through Module1.afxy and
 * Value from offset 32 through Module1.yxs, and each is copied into a new string.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
	[Details.NativeStructInfo(Id = 1604719999)]
	public class ProfileKeyValue : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal ProfileKeyValue(Details.IStructHolder holder) : base(holder, 1604719999)
		{
		}

		internal unsafe ProfileKeyValue(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 1604719999)
		{
		}

		protected unsafe ProfileKeyValue(Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected ProfileKeyValue(Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}

		internal unsafe ucp.facade.ProfileKeyValue* v()
		{
			return (ucp.facade.ProfileKeyValue*) m_holder.GetValue();
		}

		public unsafe string Key
		{
			get
			{
				string _rvalue = new string(Module1.afxy((eka.types.ev*) m_holder.GetValue()));
				GC.KeepAlive(this);
				return _rvalue;
			}
		}

		public unsafe string Value
		{
			get
			{
				// Unlike Key, Value is cast to eka.types.ed* and read through Module1.yxs.
				string _rvalue = new string(Module1.yxs((eka.types.ed*) (((nint) m_holder.GetValue()) + 32)));
				GC.KeepAlive(this);
				return _rvalue;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			ProfileKeyValue o = obj as ProfileKeyValue;
			if (o == null)
				return false;
			// Both Key and Value must match, and this is the check that SequenceEqual uses when
			// two profiles compare their lists.
			bool _rvalue = Key == o.Key && Value == o.Value;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return _rvalue;
		}
	}
}
