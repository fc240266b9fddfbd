/*
 * Reads and writes the fields of a native certificate entry in place through the pointer held by
 * m_holder. Four read-only strings lie 32 bytes apart, at offsets 0, 32, 64 and 96, while Critical
 * at 128 and Type can also be set. Equals compares all six values. GC.KeepAlive after each access
 * keeps the wrapper reachable until the native read or write is done.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Preset
{
	// Product/Preset : AppControlCert

	[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 0xB99E2B7Du)]
	public unsafe class AppControlCert : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// The internal constructors fix the struct id to this class's own value; the protected
		/// ones let a derived type pass its own id.
		/// </summary>
		internal AppControlCert(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 0xB99E2B7Du)
		{
		}

		internal AppControlCert(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 0xB99E2B7Du)
		{
		}

		protected AppControlCert(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected AppControlCert(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}

		/// <summary>
		/// Returns the same base address that every property offsets from, typed as the native
		/// struct.
		/// </summary>
		internal product.preset.AppControlCert* v()
		{
			return (product.preset.AppControlCert*)m_holder.GetValue();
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

		public string Thumbprint
		{
			get
			{
				// Reads at base + 32, the second string field. Nothing is cached, so each get
				// builds a new string from the current native memory.
				string result = new string(Module1.vmw((eka.types.eh*)((nint)m_holder.GetValue() + 32)));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public string Subject
		{
			get
			{
				string result = new string(Module1.vmw((eka.types.eh*)((nint)m_holder.GetValue() + 64)));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public string GroupId
		{
			get
			{
				string result = new string(Module1.vmw((eka.types.eh*)((nint)m_holder.GetValue() + 96)));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public bool Critical
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
			{
				// Any nonzero byte reads as true; the setter writes a bool through bool*, one byte
				// at the same offset.
				bool result = *(byte*)((nint)m_holder.GetValue() + 128) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
			{
				*(bool*)((nint)m_holder.GetValue() + 128) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		public RuleType Type
		{
			get
			{
				// The entry's kind (image, script or both). No layout gives its place: it is taken as the
				// four-byte field after Critical (128), at offset 132 (inferred).
				RuleType result = *(RuleType*)((nint)m_holder.GetValue() + 132);
				System.GC.KeepAlive(this);
				return result;
			}
			set
			{
				*(RuleType*)((nint)m_holder.GetValue() + 132) = value;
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
			if (obj is AppControlCert == false)
			{
				return false;
			}
			// The && chain stops at the first difference; for example, unequal Names mean no
			// Thumbprint is read. An instance of a derived type passes the is test and is compared
			// by these same values.
			AppControlCert APPCONTROLCERT = (AppControlCert)obj;

			// Name
			// Thumbprint
			// Subject
			// GroupId
			// Critical
			// Type
			bool result = Name == APPCONTROLCERT.Name && Thumbprint == APPCONTROLCERT.Thumbprint && Subject == APPCONTROLCERT.Subject && GroupId == APPCONTROLCERT.GroupId && Critical == APPCONTROLCERT.Critical && Type == APPCONTROLCERT.Type;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return result;
		}
	}
}
