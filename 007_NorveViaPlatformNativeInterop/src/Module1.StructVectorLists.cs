/*
 * Typed accessors that reach into native structures owned by an IStructHolder, locating each field
 * by adding a byte offset to the holder's base pointer. The list accessors resolve a vector field
 * through the native function abcl and wrap it in a VectorOfStructsWrapper for one element type.
 * The struct accessors pass the field address to StructFactory.Create and cast the result to a
 * concrete struct type. A pair of methods moves a DateTime in and out of a 64-bit slot through the
 * Export/Import conversion helpers. Each accessor checks the caller's size against a fixed minimum
 * (4 bytes for lists, 8 for nested structs and dates) before touching memory, and throws
 * ArgumentException when it is too small. Results are built around a StructHolderFieldReference
 * that pairs the holder with the field address, and every successful path calls GC.KeepAlive on
 * the holder after its last raw-pointer use.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Native lookup used by every list accessor below; its body lives in unmanaged code
	/// (MethodImplOptions.Unmanaged), and PreserveSig keeps the signature as declared with no
	/// HRESULT translation. It takes the owning object as cSerializable*, the address of one of its
	/// fields, and a descriptor pointer that callers here always pass as null. Callers treat a null
	/// return as failure.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern eka.SerObjFieldInfo* abcl(cSerializable* p0, void* p1, eka.SerObjDescriptor* p2);

	/// <summary>
	/// Returns a list view over the ScanObject vector held at offset inside the holder's native
	/// object, or throws ArgumentException when size is under 4 or abcl finds nothing.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.ScanObject> ulo(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
	{
		// The vector field must span at least 4 bytes: size 4 passes, while size 3 falls through
		// to the else branch and throws.
		if (4U <= size)
		{
			// The field address is base plus offset. A holder whose GetValue returns 0x1000, with
			// offset 0x18, gives 0x1018.
			var fieldAddress = (void*)((nint)holder.GetValue()+(int)offset);
			// abcl receives both the object's own base pointer and the field address, so the
			// lookup is by position within that object; the same base pointer is passed twice,
			// once as the object and once inside fieldAddress.
			eka.SerObjFieldInfo* fieldDescriptor = abcl(((cSerializable*)holder.GetValue()),fieldAddress,((eka.SerObjDescriptor*)0));
			// Without field information there is nothing to size the wrapper with, so the method
			// throws instead of building a list.
			if (fieldDescriptor != null)
			{
				// The wrapper's second argument is the 32-bit int read at byte 28 of the field
				// information returned by abcl. The field reference keeps the holder together with
				// the address, not just the bare pointer.
				NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.ScanObject> wrapper = new NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.ScanObject>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, fieldAddress),*(int*)((nint)fieldDescriptor + 28));
			// Holds the holder reachable until this point, so the GC cannot collect it while the
			// pointer taken from GetValue is still being used above.
			GC.KeepAlive(holder);
			return wrapper;
			}
			else
			{
				// Reached when abcl returns null for this field address.
				throw new ArgumentException("failed: fieldDescriptor");
			}
		}
		else
		{
			// The message names the size check that failed, not the concrete element type.
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// Same resolution path as ulo, producing a list of DcAttributes from the vector at offset.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.DcAttributes> ulp(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
	{
		// The 4-byte minimum applies to the vector field itself, not to each DcAttributes element.
		if (4U <= size)
		{
			var fieldAddress = (void*)((nint)holder.GetValue()+(int)offset);
			// The null third argument leaves the lookup to abcl using only the object and field
			// address.
			eka.SerObjFieldInfo* fieldDescriptor = abcl(((cSerializable*)holder.GetValue()),fieldAddress,((eka.SerObjDescriptor*)0));
			if (fieldDescriptor != null)
			{
				// Element type differs from ulo; the descriptor read at byte 28 and the field
				// reference are formed identically.
				NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.DcAttributes> wrapper = new NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.DcAttributes>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, fieldAddress),*(int*)((nint)fieldDescriptor + 28));
			GC.KeepAlive(holder);
			return wrapper;
			}
			else
			{
				throw new ArgumentException("failed: fieldDescriptor");
			}
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// List accessor for a DcAllowedOperations vector; fails with ArgumentException on a short size
	/// or a missing field descriptor.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.DcAllowedOperations> ulq(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
	{
		if (4U <= size)
		{
			var fieldAddress = (void*)((nint)holder.GetValue()+(int)offset);
			eka.SerObjFieldInfo* fieldDescriptor = abcl(((cSerializable*)holder.GetValue()),fieldAddress,((eka.SerObjDescriptor*)0));
			if (fieldDescriptor != null)
			{
				// The returned wrapper refers to the holder's memory through the field reference,
				// so its contents follow that memory.
				NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.DcAllowedOperations> wrapper = new NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.DcAllowedOperations>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, fieldAddress),*(int*)((nint)fieldDescriptor + 28));
			GC.KeepAlive(holder);
			return wrapper;
			}
			else
			{
				throw new ArgumentException("failed: fieldDescriptor");
			}
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// List accessor for a DcPrincipal vector, following the same check, lookup and wrap order.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.DcPrincipal> ulr(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
	{
		if (4U <= size)
		{
			var fieldAddress = (void*)((nint)holder.GetValue()+(int)offset);
			eka.SerObjFieldInfo* fieldDescriptor = abcl(((cSerializable*)holder.GetValue()),fieldAddress,((eka.SerObjDescriptor*)0));
			// A null descriptor here means abcl did not recognise fieldAddress as a field of this
			// object.
			if (fieldDescriptor != null)
			{
				NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.DcPrincipal> wrapper = new NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.DcPrincipal>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, fieldAddress),*(int*)((nint)fieldDescriptor + 28));
			GC.KeepAlive(holder);
			return wrapper;
			}
			else
			{
				throw new ArgumentException("failed: fieldDescriptor");
			}
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// Returns an AppControlCommonSettings view of the nested struct at offset; nested structs need
	/// a declared size of at least 8 bytes, unlike the 4 required for vector fields.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.Structs.AppControlCommonSettings uls(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint __unnamed003)
	{
		// For example, size 8 passes and size 4 throws, even though 4 would satisfy a list
		// accessor.
		if (8U <= size)
		{
			// Same base-plus-offset rule as the list accessors: base 0x2000 with offset 8 yields
			// 0x2008. No abcl lookup is made for nested structs.
			int address = (int)offset+(int)(nint)holder.GetValue();
			// StructFactory.Create is given only the holder/address pair, so the concrete type the
			// caller gets is fixed by the cast on this line.
			var result = (NorveVia.Platform.NativeInterop.Structs.AppControlCommonSettings)NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void*)address));
			// Runs after Create, which is the last use of the raw address.
			GC.KeepAlive(holder);
			return result;
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// Nested-struct accessor returning WebSiteControlCommonSettings from the field at offset.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.Structs.WebSiteControlCommonSettings ult(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint __unnamed003)
	{
		if (8U <= size)
		{
			int address = (int)offset+(int)(nint)holder.GetValue();
			// Create runs before the cast, so whatever it builds is cast to
			// WebSiteControlCommonSettings after construction.
			var result = (NorveVia.Platform.NativeInterop.Structs.WebSiteControlCommonSettings)NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void*)address));
			GC.KeepAlive(holder);
			return result;
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// Nested-struct accessor returning FileDownloadControlUserSettings; a size under 8 throws
	/// before any address is computed.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.Structs.FileDownloadControlUserSettings ulu(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint __unnamed003)
	{
		if (8U <= size)
		{
			int address = (int)offset+(int)(nint)holder.GetValue();
			var result = (NorveVia.Platform.NativeInterop.Structs.FileDownloadControlUserSettings)NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void*)address));
			GC.KeepAlive(holder);
			return result;
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// Nested-struct accessor returning SafeSearchUserSettings.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.Structs.SafeSearchUserSettings ulv(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint __unnamed003)
	{
		if (8U <= size)
		{
			int address = (int)offset+(int)(nint)holder.GetValue();
			// The holder travels into the field reference along with the address, so the result is
			// tied to this holder's memory.
			var result = (NorveVia.Platform.NativeInterop.Structs.SafeSearchUserSettings)NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void*)address));
			GC.KeepAlive(holder);
			return result;
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// Nested-struct accessor returning InternetControlUserSettings from the field at offset.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.Structs.InternetControlUserSettings ulw(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint __unnamed003)
	{
		if (8U <= size)
		{
			int address = (int)offset+(int)(nint)holder.GetValue();
			var result = (NorveVia.Platform.NativeInterop.Structs.InternetControlUserSettings)NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void*)address));
			GC.KeepAlive(holder);
			return result;
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// Nested-struct accessor returning WebControlUserSettings from the field at offset.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.Structs.WebControlUserSettings ulx(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint __unnamed003)
	{
		if (8U <= size)
		{
			int address = (int)offset+(int)(nint)holder.GetValue();
			var result = (NorveVia.Platform.NativeInterop.Structs.WebControlUserSettings)NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void*)address));
			GC.KeepAlive(holder);
			return result;
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// Nested-struct accessor returning ComputerControlSettings from the field at offset.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.Structs.ComputerControlSettings uly(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint __unnamed003)
	{
		if (8U <= size)
		{
			int address = (int)offset+(int)(nint)holder.GetValue();
			var result = (NorveVia.Platform.NativeInterop.Structs.ComputerControlSettings)NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void*)address));
			GC.KeepAlive(holder);
			return result;
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// Nested-struct accessor returning AppControlUserSettings from the field at offset.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.Structs.AppControlUserSettings ulz(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint __unnamed003)
	{
		if (8U <= size)
		{
			int address = (int)offset+(int)(nint)holder.GetValue();
			var result = (NorveVia.Platform.NativeInterop.Structs.AppControlUserSettings)NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void*)address));
			GC.KeepAlive(holder);
			return result;
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// Nested-struct accessor returning KeywordsSettings from the field at offset.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.Structs.KeywordsSettings uma(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint __unnamed003)
	{
		if (8U <= size)
		{
			int address = (int)offset+(int)(nint)holder.GetValue();
			var result = (NorveVia.Platform.NativeInterop.Structs.KeywordsSettings)NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void*)address));
			GC.KeepAlive(holder);
			return result;
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// Nested-struct accessor returning PersonalInfoSettings from the field at offset.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.Structs.PersonalInfoSettings umb(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint __unnamed003)
	{
		if (8U <= size)
		{
			int address = (int)offset+(int)(nint)holder.GetValue();
			var result = (NorveVia.Platform.NativeInterop.Structs.PersonalInfoSettings)NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void*)address));
			GC.KeepAlive(holder);
			return result;
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// List accessor for AppControlAppCategorySettings elements in the vector at offset.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.AppControlAppCategorySettings> umc(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
	{
		if (4U <= size)
		{
			var fieldAddress = (void*)((nint)holder.GetValue()+(int)offset);
			// The lookup must use the same holder whose base pointer formed fieldAddress on the
			// line above.
			eka.SerObjFieldInfo* fieldDescriptor = abcl(((cSerializable*)holder.GetValue()),fieldAddress,((eka.SerObjDescriptor*)0));
			if (fieldDescriptor != null)
			{
				NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.AppControlAppCategorySettings> wrapper = new NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.AppControlAppCategorySettings>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, fieldAddress),*(int*)((nint)fieldDescriptor + 28));
			GC.KeepAlive(holder);
			return wrapper;
			}
			else
			{
				throw new ArgumentException("failed: fieldDescriptor");
			}
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// List accessor for AppControlAppSettings elements in the vector at offset.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.AppControlAppSettings> umd(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
	{
		if (4U <= size)
		{
			var fieldAddress = (void*)((nint)holder.GetValue()+(int)offset);
			eka.SerObjFieldInfo* fieldDescriptor = abcl(((cSerializable*)holder.GetValue()),fieldAddress,((eka.SerObjDescriptor*)0));
			if (fieldDescriptor != null)
			{
				NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.AppControlAppSettings> wrapper = new NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.AppControlAppSettings>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, fieldAddress),*(int*)((nint)fieldDescriptor + 28));
			GC.KeepAlive(holder);
			return wrapper;
			}
			else
			{
				throw new ArgumentException("failed: fieldDescriptor");
			}
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// Nested-struct accessor returning WeekTimeSpace2 from the field at offset.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.Structs.WeekTimeSpace2 ume(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint __unnamed003)
	{
		if (8U <= size)
		{
			int address = (int)offset+(int)(nint)holder.GetValue();
			var result = (NorveVia.Platform.NativeInterop.Structs.WeekTimeSpace2)NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void*)address));
			GC.KeepAlive(holder);
			return result;
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// List accessor for WebControlBlackWhiteListItem elements in the vector at offset.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.WebControlBlackWhiteListItem> umf(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
	{
		if (4U <= size)
		{
			var fieldAddress = (void*)((nint)holder.GetValue()+(int)offset);
			eka.SerObjFieldInfo* fieldDescriptor = abcl(((cSerializable*)holder.GetValue()),fieldAddress,((eka.SerObjDescriptor*)0));
			if (fieldDescriptor != null)
			{
				NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.WebControlBlackWhiteListItem> wrapper = new NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.WebControlBlackWhiteListItem>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, fieldAddress),*(int*)((nint)fieldDescriptor + 28));
			GC.KeepAlive(holder);
			return wrapper;
			}
			else
			{
				throw new ArgumentException("failed: fieldDescriptor");
			}
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// List accessor for WebControlListItem elements in the vector at offset.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.WebControlListItem> umg(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
	{
		if (4U <= size)
		{
			var fieldAddress = (void*)((nint)holder.GetValue()+(int)offset);
			eka.SerObjFieldInfo* fieldDescriptor = abcl(((cSerializable*)holder.GetValue()),fieldAddress,((eka.SerObjDescriptor*)0));
			if (fieldDescriptor != null)
			{
				NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.WebControlListItem> wrapper = new NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.WebControlListItem>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, fieldAddress),*(int*)((nint)fieldDescriptor + 28));
			GC.KeepAlive(holder);
			return wrapper;
			}
			else
			{
				throw new ArgumentException("failed: fieldDescriptor");
			}
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// List accessor for FileDownloadControlItem elements in the vector at offset.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.FileDownloadControlItem> umh(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
	{
		if (4U <= size)
		{
			var fieldAddress = (void*)((nint)holder.GetValue()+(int)offset);
			eka.SerObjFieldInfo* fieldDescriptor = abcl(((cSerializable*)holder.GetValue()),fieldAddress,((eka.SerObjDescriptor*)0));
			if (fieldDescriptor != null)
			{
				NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.FileDownloadControlItem> wrapper = new NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.FileDownloadControlItem>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, fieldAddress),*(int*)((nint)fieldDescriptor + 28));
			GC.KeepAlive(holder);
			return wrapper;
			}
			else
			{
				throw new ArgumentException("failed: fieldDescriptor");
			}
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// List accessor for IMContactCtx elements in the vector at offset.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.IMContactCtx> umi(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
	{
		if (4U <= size)
		{
			var fieldAddress = (void*)((nint)holder.GetValue()+(int)offset);
			eka.SerObjFieldInfo* fieldDescriptor = abcl(((cSerializable*)holder.GetValue()),fieldAddress,((eka.SerObjDescriptor*)0));
			if (fieldDescriptor != null)
			{
				NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.IMContactCtx> wrapper = new NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.IMContactCtx>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, fieldAddress),*(int*)((nint)fieldDescriptor + 28));
			GC.KeepAlive(holder);
			return wrapper;
			}
			else
			{
				throw new ArgumentException("failed: fieldDescriptor");
			}
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// List accessor for PCtrlExSNContact elements in the vector at offset.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.PCtrlExSNContact> umj(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
	{
		if (4U <= size)
		{
			var fieldAddress = (void*)((nint)holder.GetValue()+(int)offset);
			eka.SerObjFieldInfo* fieldDescriptor = abcl(((cSerializable*)holder.GetValue()),fieldAddress,((eka.SerObjDescriptor*)0));
			if (fieldDescriptor != null)
			{
				NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.PCtrlExSNContact> wrapper = new NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.PCtrlExSNContact>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, fieldAddress),*(int*)((nint)fieldDescriptor + 28));
			GC.KeepAlive(holder);
			return wrapper;
			}
			else
			{
				throw new ArgumentException("failed: fieldDescriptor");
			}
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// Nested-struct accessor returning DayTimeSpace, a single struct rather than a list.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.Structs.DayTimeSpace umk(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint __unnamed003)
	{
		if (8U <= size)
		{
			int address = (int)offset+(int)(nint)holder.GetValue();
			var result = (NorveVia.Platform.NativeInterop.Structs.DayTimeSpace)NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void*)address));
			GC.KeepAlive(holder);
			return result;
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// List accessor for DayTimeRange2 elements, the list counterpart to the single-struct
	/// accessors above.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.DayTimeRange2> uml(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
	{
		if (4U <= size)
		{
			var fieldAddress = (void*)((nint)holder.GetValue()+(int)offset);
			eka.SerObjFieldInfo* fieldDescriptor = abcl(((cSerializable*)holder.GetValue()),fieldAddress,((eka.SerObjDescriptor*)0));
			if (fieldDescriptor != null)
			{
				NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.DayTimeRange2> wrapper = new NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.DayTimeRange2>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, fieldAddress),*(int*)((nint)fieldDescriptor + 28));
			GC.KeepAlive(holder);
			return wrapper;
			}
			else
			{
				throw new ArgumentException("failed: fieldDescriptor");
			}
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// List accessor for PersonalInfoItem elements in the vector at offset.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.PersonalInfoItem> umm(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
	{
		if (4U <= size)
		{
			var fieldAddress = (void*)((nint)holder.GetValue()+(int)offset);
			eka.SerObjFieldInfo* fieldDescriptor = abcl(((cSerializable*)holder.GetValue()),fieldAddress,((eka.SerObjDescriptor*)0));
			if (fieldDescriptor != null)
			{
				NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.PersonalInfoItem> wrapper = new NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.PersonalInfoItem>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, fieldAddress),*(int*)((nint)fieldDescriptor + 28));
			GC.KeepAlive(holder);
			return wrapper;
			}
			else
			{
				throw new ArgumentException("failed: fieldDescriptor");
			}
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// Returns a single AppControlAppCategoryId struct at offset; umq reads a vector of the same
	/// element type.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.Structs.AppControlAppCategoryId umn(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint __unnamed003)
	{
		if (8U <= size)
		{
			int address = (int)offset+(int)(nint)holder.GetValue();
			var result = (NorveVia.Platform.NativeInterop.Structs.AppControlAppCategoryId)NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void*)address));
			GC.KeepAlive(holder);
			return result;
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// Stores value as a 64-bit integer at offset inside the holder's memory. It needs size of at
	/// least 8, and nothing is written when the check fails.
	/// </summary>
	internal unsafe static void umo(DateTime value, NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size)
	{
		// The conversion runs before the size check, so an exception from ExportOfDateTimeToInt64
		// surfaces ahead of the ArgumentException for a short size.
		ulong rawValue = ExportOfDateTimeToInt64(value);
		if (8U <= size)
		{
		*(long*)((nint)holder.GetValue()+(int)offset) = (long)rawValue;
		// Keeps the holder reachable until after the write through its pointer.
		GC.KeepAlive(holder);
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// Reads the 64-bit slot at offset and turns it into a DateTime with ImportOfDateTimeFromInt64,
	/// the read-side counterpart of umo.
	/// </summary>
	internal unsafe static DateTime ump(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint __unnamed003)
	{
		if (8U <= size)
		{
			// The stored long is reinterpreted bit-for-bit as ulong: a stored -1 reaches the
			// import helper as 18446744073709551615.
			DateTime result = ImportOfDateTimeFromInt64((ulong)(*(long*)((int)offset+(nint)holder.GetValue())));
			GC.KeepAlive(holder);
			return result;
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// List accessor for a vector of AppControlAppCategoryId, the list form of umn.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.AppControlAppCategoryId> umq(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
	{
		if (4U <= size)
		{
			var fieldAddress = (void*)((nint)holder.GetValue()+(int)offset);
			eka.SerObjFieldInfo* fieldDescriptor = abcl(((cSerializable*)holder.GetValue()),fieldAddress,((eka.SerObjDescriptor*)0));
			if (fieldDescriptor != null)
			{
				NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.AppControlAppCategoryId> wrapper = new NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.AppControlAppCategoryId>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, fieldAddress),*(int*)((nint)fieldDescriptor + 28));
			GC.KeepAlive(holder);
			return wrapper;
			}
			else
			{
				throw new ArgumentException("failed: fieldDescriptor");
			}
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// Nested-struct accessor returning FileHashMD5 from the field at offset.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.Structs.FileHashMD5 umr(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint __unnamed003)
	{
		if (8U <= size)
		{
			int address = (int)offset+(int)(nint)holder.GetValue();
			var result = (NorveVia.Platform.NativeInterop.Structs.FileHashMD5)NorveVia.Platform.NativeInterop.Structs.StructFactory.Create(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, (void*)address));
			GC.KeepAlive(holder);
			return result;
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}

	/// <summary>
	/// List accessor for Product elements in the vector at offset.
	/// </summary>
	internal unsafe static NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.Product> ums(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint offset, uint size, uint position)
	{
		if (4U <= size)
		{
			var fieldAddress = (void*)((nint)holder.GetValue()+(int)offset);
			// As in the other list accessors, the object pointer and the field address both come
			// from GetValue on the same holder.
			eka.SerObjFieldInfo* fieldDescriptor = abcl(((cSerializable*)holder.GetValue()),fieldAddress,((eka.SerObjDescriptor*)0));
			if (fieldDescriptor != null)
			{
				// The int read at byte 28 of the field information and the field reference are
				// passed to the Product wrapper unchanged.
				NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.Product> wrapper = new NorveVia.Platform.NativeInterop.Details.VectorOfStructsWrapper<NorveVia.Platform.NativeInterop.Structs.Product>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(holder, fieldAddress),*(int*)((nint)fieldDescriptor + 28));
			GC.KeepAlive(holder);
			return wrapper;
			}
			else
			{
				throw new ArgumentException("failed: fieldDescriptor");
			}
		}
		else
		{
			throw new ArgumentException("failed: sizeof(T) <= size");
		}
	}
}
