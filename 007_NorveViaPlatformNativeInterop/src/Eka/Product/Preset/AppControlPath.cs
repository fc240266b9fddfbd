/*
 * Wraps a native path entry that is read and written in place through m_holder's pointer. Name,
 * Path and GroupId are read-only strings 32 bytes apart, at 0, 32 and 64; Critical at 96 and Type
 * are read-write. Equals checks the five values in that order. GC.KeepAlive after each access
 * keeps the wrapper reachable while native memory is in use.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Preset
{
	// Product/Preset : AppControlPath

	[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 0xBE5E1E99u)]
	public unsafe class AppControlPath : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// The internal constructors fix the struct id to this class's value; the protected ones
		/// let a derived type supply its own.
		/// </summary>
		internal AppControlPath(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 0xBE5E1E99u)
		{
		}

		internal AppControlPath(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 0xBE5E1E99u)
		{
		}

		protected AppControlPath(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected AppControlPath(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}

		internal product.preset.AppControlPath* v()
		{
			return (product.preset.AppControlPath*)m_holder.GetValue();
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

		public string Path
		{
			get
			{
				// Path is the second string field, read at base + 32. A new string is built on
				// each get, so nothing is cached.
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
				// Any nonzero byte at 96 reads as true; the setter stores a one-byte bool at the
				// same place.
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
			// Null has already been ruled out. Any other type fails here before a native field is
			// read, while a derived type passes.
			if (obj is AppControlPath == false)
			{
				return false;
			}
			// With &&, the first mismatch ends the check; for example, unequal Names leave Path,
			// GroupId, Critical and Type unread.
			AppControlPath APPCONTROLPATH = (AppControlPath)obj;

			// Name
			// Path
			// GroupId
			// Critical
			// Type
			bool result = Name == APPCONTROLPATH.Name && Path == APPCONTROLPATH.Path && GroupId == APPCONTROLPATH.GroupId && Critical == APPCONTROLPATH.Critical && Type == APPCONTROLPATH.Type;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return result;
		}
	}
}
