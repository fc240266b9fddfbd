/*
 * Read-only wrapper over a native ucp.facade.ParentRegistrationData that holds four strings, Dss,
 * UserId, RegistrationId and UisToken, at byte offsets 0, 32, 64 and 96. Each getter adds its
 * fixed offset to m_holder.GetValue(), reads the field through Module1.afxy and copies the result
 * into a new managed string. Equals compares all four.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
	[Details.NativeStructInfo(Id = 3460200281)]
	public class ParentRegistrationData : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal ParentRegistrationData(Details.IStructHolder holder) : base(holder, 3460200281)
		{
		}

		internal unsafe ParentRegistrationData(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 3460200281)
		{
		}

		protected unsafe ParentRegistrationData(Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected ParentRegistrationData(Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}

		internal unsafe ucp.facade.ParentRegistrationData* v()
		{
			return (ucp.facade.ParentRegistrationData*) m_holder.GetValue();
		}

		public unsafe string Dss
		{
			get
			{
				string _rvalue = new string(Module1.afxy((eka.types.ev*) m_holder.GetValue()));
				GC.KeepAlive(this);
				return _rvalue;
			}
		}

		public unsafe string UserId
		{
			get
			{
				// Offset 32 is the second field. The offsets step by 32 bytes, so a change in the
				// native layout means changing these constants in order.
				string _rvalue = new string(Module1.afxy((eka.types.ev*) (((nint) m_holder.GetValue()) + 32)));
				GC.KeepAlive(this);
				return _rvalue;
			}
		}

		public unsafe string RegistrationId
		{
			get
			{
				string _rvalue = new string(Module1.afxy((eka.types.ev*) (((nint) m_holder.GetValue()) + 64)));
				GC.KeepAlive(this);
				return _rvalue;
			}
		}

		public unsafe string UisToken
		{
			get
			{
				// This is the last of the four string fields, at offset 96.
				string _rvalue = new string(Module1.afxy((eka.types.ev*) (((nint) m_holder.GetValue()) + 96)));
				GC.KeepAlive(this);
				return _rvalue;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			ParentRegistrationData o = obj as ParentRegistrationData;
			if (o == null)
				return false;
			// All four strings must match by ordinal comparison; && stops at the first mismatch,
			// so later fields are not read from native memory.
			bool _rvalue = Dss == o.Dss && UserId == o.UserId && RegistrationId == o.RegistrationId && UisToken == o.UisToken;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return _rvalue;
		}
	}
}
