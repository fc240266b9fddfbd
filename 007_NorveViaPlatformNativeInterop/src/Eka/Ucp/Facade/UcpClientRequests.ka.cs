using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
	// Wrappers over the native ucp.facade request records that IUcpClient takes (ids from ContructFactory).
	// The layout is inferred from the callers: only RegisterByActivationCodeRequest has fields that the code
	// sets (two native texts and a flag, laid out in that order); the others are only handed on whole.

	[Details.NativeStructInfo(Id = 2940532454u)]
	public class CreateNewAccountRequest : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal CreateNewAccountRequest(Details.IStructHolder holder) : base(holder, 2940532454u)
		{
		}

		internal unsafe CreateNewAccountRequest(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2940532454u)
		{
		}

		protected unsafe CreateNewAccountRequest(Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected CreateNewAccountRequest(Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}
	}

	[Details.NativeStructInfo(Id = 463079267u)]
	public class ReregisterParams : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal ReregisterParams(Details.IStructHolder holder) : base(holder, 463079267u)
		{
		}

		internal unsafe ReregisterParams(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 463079267u)
		{
		}

		protected unsafe ReregisterParams(Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected ReregisterParams(Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}
	}

	[Details.NativeStructInfo(Id = 1525115452u)]
	public class UnregisterOptions : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal UnregisterOptions(Details.IStructHolder holder) : base(holder, 1525115452u)
		{
		}

		internal unsafe UnregisterOptions(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 1525115452u)
		{
		}

		protected unsafe UnregisterOptions(Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected UnregisterOptions(Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}
	}

	[Details.NativeStructInfo(Id = 4286782466u)]
	public class RegisterByActivationCodeRequest : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// A new native request, filled through the setters (as the activation-code licence reference does).
		/// </summary>
		public RegisterByActivationCodeRequest()
		{
		}

		internal RegisterByActivationCodeRequest(Details.IStructHolder holder) : base(holder, 4286782466u)
		{
		}

		internal unsafe RegisterByActivationCodeRequest(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 4286782466u)
		{
		}

		protected unsafe RegisterByActivationCodeRequest(Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected RegisterByActivationCodeRequest(Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}

		// Two 32-byte native texts, then the one-byte flag.
		public string ActivationCode
		{
			get { string r = m_holder.GetString(0, 32, 0); GC.KeepAlive(this); return r; }
			set { m_holder.SetString(value, 0, 32); GC.KeepAlive(this); }
		}

		public string MyAccountId
		{
			get { string r = m_holder.GetString(32, 32, 1); GC.KeepAlive(this); return r; }
			set { m_holder.SetString(value, 32, 32); GC.KeepAlive(this); }
		}

		public bool AnonymousUser
		{
			get { bool r = m_holder.GetBool(64, 1, 2); GC.KeepAlive(this); return r; }
			set { m_holder.SetBool(value, 64, 1); GC.KeepAlive(this); }
		}
	}
}
