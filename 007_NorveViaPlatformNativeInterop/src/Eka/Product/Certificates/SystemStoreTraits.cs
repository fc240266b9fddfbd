/*
 * Reads a native certificate store description as two strings: Rawname at offset 0 and Name 32
 * bytes further on. Each access copies the characters into a new managed string. Equality compares
 * both strings, so two descriptions match whenever their texts do.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.Product.Certificates
{
	[NativeStructInfo(Id = 1526914711)]
	public partial class SystemStoreTraits : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal SystemStoreTraits(IStructHolder holder)
			: base(holder, 1526914711u)
		{
		}

		internal unsafe SystemStoreTraits(IStructHolder owner, void* pointer)
			: base(owner, pointer, 1526914711u)
		{
		}

		protected unsafe SystemStoreTraits(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected SystemStoreTraits(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe product.certificates.SystemStoreTraits* v()
		{
			return (product.certificates.SystemStoreTraits*)m_holder.GetValue();
		}

		public unsafe string Rawname
		{
			get
			{
				// Builds a fresh string on every call; KeepAlive holds the wrapper until the
				// native characters are copied.
				string result = new string(NativeModule.GetChars((eka.types.WideString*)m_holder.GetValue()));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string Name
		{
			get
			{
				string result = new string(NativeModule.GetChars((eka.types.WideString*)((byte*)m_holder.GetValue() + 32)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			SystemStoreTraits systemStoreTraits = obj as SystemStoreTraits;
			if (systemStoreTraits == null)
			{
				return false;
			}
			bool result;
			// Null or another type has already returned false; Rawname is checked first, and Name
			// is read only when Rawname matches.
			if (Rawname == systemStoreTraits.Rawname && Name == systemStoreTraits.Name)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
}
