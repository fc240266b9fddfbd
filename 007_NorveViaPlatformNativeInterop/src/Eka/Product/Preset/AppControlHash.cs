/*
 * Wraps a native hash entry that is read and written in place through m_holder's pointer. Name,
 * Hash and GroupId are read-only strings 32 bytes apart, at 0, 32 and 64; Critical at 96 and Type
 * are read-write. Equals checks the five values in that order. GC.KeepAlive after each access
 * keeps the wrapper reachable while native memory is in use.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Preset
{
	// Product/Preset : AppControlHash

	[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 0x64831D9Eu)]
	public unsafe class AppControlHash : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// The internal constructors fix the struct id to this class's value; the protected ones
		/// let a derived type supply its own.
		/// </summary>
		internal AppControlHash(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 0x64831D9Eu)
		{

		}

		internal AppControlHash(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 0x64831D9Eu)
		{

		}

		protected AppControlHash(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected AppControlHash(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}

		internal product.preset.AppControlHash* v()
		{
			return (product.preset.AppControlHash*)m_holder.GetValue();
		}

		public string Name
		{
			get
			{
				string result = new string(Module1.vmw((eka.types.eh*)m_holder.GetValue()));

				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public string Hash
		{
			get
			{
				// Hash is read fresh from base + 32 on every get, so a change to native memory
				// shows on the next read.
				string result = new string(Module1.vmw((eka.types.eh*)((nint)m_holder.GetValue() + 32)));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
		}


		public string GroupId
		{
			get
			{
				string result = new string(Module1.vmw((eka.types.eh*)((nint)m_holder.GetValue() + 64)));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public bool Critical
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
			{
				// The byte is compared with 0, so any nonzero value reads as true.
				bool result = *(byte*)((nint)m_holder.GetValue() + 96) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
			{
				*(bool*)((nint)m_holder.GetValue() + 96) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		public RuleType Type
		{
			get
			{
				// The entry's kind (image, script or both). No layout gives its place: it is taken as the
				// four-byte field after Critical (96), at offset 100 (inferred).
				RuleType result = *(RuleType*)((nint)m_holder.GetValue() + 100);
				System.GC.KeepAlive(this);
				return result;
			}
			set
			{
				*(RuleType*)((nint)m_holder.GetValue() + 100) = value;
				System.GC.KeepAlive(this);
			}
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// An instance of a derived type passes this test and is compared by these same five
			// values.
			if (obj is AppControlHash == false)
			{
				return false;
			}
			// With &&, the first mismatch ends the check; for example, unequal Names leave Hash,
			// GroupId, Critical and Type unread.
			AppControlHash APPCONTROLHASH = (AppControlHash)obj;

			// Name
			// Hash
			// GroupId
			// Critical
			// Type
			bool result = Name == APPCONTROLHASH.Name && Hash == APPCONTROLHASH.Hash && GroupId == APPCONTROLHASH.GroupId && Critical == APPCONTROLHASH.Critical && Type == APPCONTROLHASH.Type;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return result;
		}
	}
}
