/*
 * Static helpers move data between managed code and native structures in unmanaged memory,
 * addressing every member by a fixed byte offset. Most methods copy one native struct into
 * another. Plain bytes, ints, ushorts and longs are assigned directly, while embedded members go
 * to typed copy helpers such as abxi, abyg, wef, aavm or vsf. Nested structs reuse their own
 * copier: pmx calls pmw, pmn calls pmm, and pmu calls pmt. Other methods run a cleanup helper and
 * then free the block when bit 0 of flags is set, convert between Unix seconds and DateTime, build
 * managed strings from native text, or unwrap an IStructHolder into a typed pointer.
 */
using eka;
using NorveVia.Platform.NativeInterop.Details;
using product;
using product_platform.windows;
using System;
using System.Runtime.CompilerServices;
using types = eka.types;

internal partial class Module1
{
	/// <summary>
	/// Only the member 8 bytes into l is handed to vbc, typed as fg*, and the first 8 bytes are not
	/// touched here.
	/// </summary>
	internal static unsafe void piv(ey* l)
	{
		vbc((fg*)((nint)l + 8));
	}

	/// <summary>
	/// The time is read as seconds counted from midnight, 1 January 1970, and added to that base,
	/// so 86400 gives 2 January 1970. The result has DateTimeKind.Unspecified, and AddSeconds
	/// throws ArgumentOutOfRangeException when the sum passes DateTime.MaxValue.
	/// </summary>
	internal static DateTime piw(ulong time)
	{
		DateTime d = new DateTime(1970, 1, 1);
		return d.AddSeconds(time);
	}

	/// <summary>
	/// This is the inverse of piw. DateTime subtraction ignores Kind, so the argument is measured
	/// as if it were on the same clock as the base. TotalSeconds is a double, and the cast drops
	/// the fraction: 2 January 1970 00:00:10.9 gives 86410.
	/// </summary>
	internal static ulong pix(DateTime dateTime)
	{
		DateTime d = new DateTime(1970, 1, 1);
		TimeSpan timeSpan = (TimeSpan)(dateTime - d);
		return (ulong)timeSpan.TotalSeconds;
	}

	/// <summary>
	/// vau supplies the character pointer, and the string constructor reads up to the first zero
	/// char. A zero first char gives an empty string.
	/// </summary>
	internal static unsafe string pja(types.ei* value)
	{
		return new string(vau(value));
	}

	internal static unsafe void* pje(RsaEncryptor* l, uint flags)
	{
		// The helper runs first, and only then does bit 0 of flags decide whether the 4 byte block
		// is freed. Reversing the order would leave the helper working on freed memory. With bit 0
		// clear the caller keeps the storage. With it set, the returned pointer no longer refers
		// to live memory.
		uza(l);
		if ((flags & 1) != 0)
		{
			delete(l, 4u);
		}
		return l;
	}

	/// <summary>
	/// l is passed on, typed as an abi_v1_allocator, to the one-argument pjm, and is returned so
	/// the call can be chained.
	/// </summary>
	internal static unsafe secure_allocator* pjf(secure_allocator* l)
	{
		pjm((abi_v1_allocator*)l);
		return l;
	}

	/// <summary>
	/// The secure_allocator is passed to uwq, typed as its abi_v1_allocator form.
	/// </summary>
	internal static unsafe void pjg(secure_allocator* l)
	{
		uwq((abi_v1_allocator*)l);
	}

	/// <summary>
	/// Only the allocator member 12 bytes into the structure goes to uwq, and the first 12 bytes
	/// are not touched. pji and pjj do the same for ij and iq, so the three types share an
	/// allocator at that offset.
	/// </summary>
	internal static unsafe void pjh(types.ih* l)
	{
		secure_allocator* allocator = (secure_allocator*)((nint)l + 12);
		uwq((abi_v1_allocator*)allocator);
	}

	internal static unsafe void pji(types.ij* l)
	{
		secure_allocator* allocator = (secure_allocator*)((nint)l + 12);
		uwq((abi_v1_allocator*)allocator);
	}

	internal static unsafe void pjj(types.iq* l)
	{
		secure_allocator* allocator = (secure_allocator*)((nint)l + 12);
		uwq((abi_v1_allocator*)allocator);
	}

	internal static unsafe void* pjk(dw* l, uint flags)
	{
		// This follows the same order as pje. vbl runs first, and the 4 byte block is freed only
		// when bit 0 of flags is set.
		vbl(l);
		if ((flags & 1) != 0)
		{
			delete(l, 4u);
		}
		return l;
	}

	internal static unsafe void* pjl(dx* l, uint flags)
	{
		// This follows the same order as pje. uzy runs first, and the 4 byte block is freed only
		// when bit 0 of flags is set.
		uzy(l);
		if ((flags & 1) != 0)
		{
			delete(l, 4u);
		}
		return l;
	}

	/// <summary>
	/// The two-argument overload sends secure_allocator copies down the abi_v1_allocator path in
	/// pjm and returns target for chaining.
	/// </summary>
	[SpecialName]
	internal static unsafe secure_allocator* pjf(secure_allocator* target, secure_allocator* source)
	{
		pjm((abi_v1_allocator*)target, (abi_v1_allocator*)source);
		return target;
	}

	/// <summary>
	/// Both allocators are handed to abxl as fg, which performs the copy, and target is returned.
	/// </summary>
	[SpecialName]
	internal static unsafe abi_v1_allocator* pjm(abi_v1_allocator* target, abi_v1_allocator* source)
	{
		abxl((fg*)target, (fg*)source);
		return target;
	}

	/// <summary>
	/// The holder is checked first, and a null holder throws with the message "failed: holder". A
	/// null value throws "failed: holder-&gt;GetValue()". GetValue is called a second time for the
	/// result, which is reinterpreted as IObject* with no type check.
	/// </summary>
	internal static unsafe IObject* pjn(IStructHolder holder)
	{
		if (holder != null)
		{
			if (holder.GetValue() != null)
			{
				return (IObject*)(void*)holder.GetValue();
			}
			throw new ArgumentException("failed: holder->GetValue()");
		}
		throw new ArgumentException("failed: holder");
	}

	/// <summary>
	/// The checks and messages are the same as in pjn, but the value is reinterpreted as
	/// IServiceLocator*.
	/// </summary>
	internal static unsafe IServiceLocator* pjo(IStructHolder holder)
	{
		if (holder != null)
		{
			if (holder.GetValue() != null)
			{
				return (IServiceLocator*)(void*)holder.GetValue();
			}
			throw new ArgumentException("failed: holder->GetValue()");
		}
		throw new ArgumentException("failed: holder");
	}

	/// <summary>
	/// The range l and the ciphertext go to vck, with the range typed as gd, and l is returned.
	/// </summary>
	internal static unsafe eka.sensitive_data.CiphertextRange* pjq(eka.sensitive_data.CiphertextRange* l, eka.sensitive_data.Ciphertext* ciphertext)
	{
		vck((types.gd*)l, ciphertext);
		return l;
	}

	internal static unsafe void* pjw(cCfgEx* l, uint flags)
	{
		// This follows the same order as pje, but the block freed here is 548 bytes. Only bit 0 of
		// flags is tested.
		uyt(l);
		if ((flags & 1) != 0)
		{
			delete(l, 548u);
		}
		return l;
	}

	/// <summary>
	/// pkd and pkg tear down their exception layouts through uxd as ResultCodeException, and pke
	/// and pkj go through uxb as eka.Exception.
	/// </summary>
	internal static unsafe void pkd(NativeLayouts.CheckResultFailedException* l)
	{
		uxd((ResultCodeException*)l);
	}

	internal static unsafe void pke(NativeLayouts.CheckFailedException* l)
	{
		uxb((eka.Exception*)l);
	}

	internal static unsafe void pkg(iy* l)
	{
		uxd((ResultCodeException*)l);
	}

	internal static unsafe void pkj(iz* l)
	{
		uxb((eka.Exception*)l);
	}

	/// <summary>
	/// The length and the character pointer are both fetched before the range check. A length above
	/// int.MaxValue throws ArgumentOutOfRangeException. Otherwise exactly length chars are copied,
	/// so no terminator is needed and zero chars inside the text are kept. A length of 5 gives five
	/// chars, and a length of 0 gives an empty string.
	/// </summary>
	internal static unsafe string plt(std.es* _from_obj)
	{
		uint length = wfn(_from_obj);
		char* chars = aauz(_from_obj);
		if (length > int.MaxValue)
		{
			throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
		}
		return new string(chars, 0, (int)length);
	}

	/// <summary>
	/// This copies source into target field by field at fixed byte offsets, which must match the native
	/// layout. Bytes 1 to 3 are not copied, since the next field starts at 4. It returns target, so
	/// copies can be nested or chained.
	/// </summary>
	internal static unsafe watchdog.patch_management.KsnAgreementInfo* pma(watchdog.patch_management.KsnAgreementInfo* target, watchdog.patch_management.KsnAgreementInfo* source)
	{
		*(byte*)target = *(byte*)source;
		// The gf member at 4 goes through wef. The next member starts at 20, so this one spans at
		// most bytes 4 to 19.
		wef((types.gf*)((nint)target + 4), (types.gf*)((nint)source + 4));
		// The ei member at offset 20 is copied by abxi.
		abxi((types.ei*)((nint)target + 20), (types.ei*)((nint)source + 20));
		return target;
	}

	/// <summary>
	/// Six ei members sit 32 bytes apart, at offsets 0 through 160, so the fifth one is at 4 × 32 =
	/// 128. Each is copied by abxi.
	/// </summary>
	internal static unsafe watchdog.patch_management.SecurityCenterInfo* pmb(watchdog.patch_management.SecurityCenterInfo* target, watchdog.patch_management.SecurityCenterInfo* source)
	{
		abxi((types.ei*)target, (types.ei*)source);
		abxi((types.ei*)((nint)target + 32), (types.ei*)((nint)source + 32));
		abxi((types.ei*)((nint)target + 64), (types.ei*)((nint)source + 64));
		abxi((types.ei*)((nint)target + 96), (types.ei*)((nint)source + 96));
		abxi((types.ei*)((nint)target + 128), (types.ei*)((nint)source + 128));
		abxi((types.ei*)((nint)target + 160), (types.ei*)((nint)source + 160));
		return target;
	}

	internal static unsafe watchdog.patch_management.BasesDownloadSettings* pmc(watchdog.patch_management.BasesDownloadSettings* target, watchdog.patch_management.BasesDownloadSettings* source)
	{
		*(byte*)target = *(byte*)source;
		// After the byte at 0, five ei members follow at 32-byte steps from 4 to 132. The last of
		// them ends at 164, where a single byte is copied.
		abxi((types.ei*)((nint)target + 4), (types.ei*)((nint)source + 4));
		abxi((types.ei*)((nint)target + 36), (types.ei*)((nint)source + 36));
		abxi((types.ei*)((nint)target + 68), (types.ei*)((nint)source + 68));
		abxi((types.ei*)((nint)target + 100), (types.ei*)((nint)source + 100));
		abxi((types.ei*)((nint)target + 132), (types.ei*)((nint)source + 132));
		*(byte*)((nint)target + 164) = *(byte*)((nint)source + 164);
		// Bytes 165 to 167 are not copied. The ei members resume at 168 and continue at 200 and
		// 232.
		abxi((types.ei*)((nint)target + 168), (types.ei*)((nint)source + 168));
		abxi((types.ei*)((nint)target + 200), (types.ei*)((nint)source + 200));
		abxi((types.ei*)((nint)target + 232), (types.ei*)((nint)source + 232));
		return target;
	}

	/// <summary>
	/// Nine fb members at 32-byte steps, 0 through 256, are each copied by abyg from A_0 into l. l
	/// is returned.
	/// </summary>
	internal static unsafe kes_platform.licensing.customer_information_t* pme(kes_platform.licensing.customer_information_t* l, kes_platform.licensing.customer_information_t* A_0)
	{
		abyg((types.fb*)l, (types.fb*)A_0);
		abyg((types.fb*)((nint)l + 32), (types.fb*)((nint)A_0 + 32));
		abyg((types.fb*)((nint)l + 64), (types.fb*)((nint)A_0 + 64));
		abyg((types.fb*)((nint)l + 96), (types.fb*)((nint)A_0 + 96));
		abyg((types.fb*)((nint)l + 128), (types.fb*)((nint)A_0 + 128));
		abyg((types.fb*)((nint)l + 160), (types.fb*)((nint)A_0 + 160));
		abyg((types.fb*)((nint)l + 192), (types.fb*)((nint)A_0 + 192));
		abyg((types.fb*)((nint)l + 224), (types.fb*)((nint)A_0 + 224));
		abyg((types.fb*)((nint)l + 256), (types.fb*)((nint)A_0 + 256));
		return l;
	}

	internal static unsafe plc_checker.PlcConnectionSettings* pml(plc_checker.PlcConnectionSettings* target, plc_checker.PlcConnectionSettings* source)
	{
		*(int*)target = *(int*)source;
		abyg((types.fb*)((nint)target + 4), (types.fb*)((nint)source + 4));
		*(byte*)((nint)target + 36) = *(byte*)((nint)source + 36);
		*(byte*)((nint)target + 37) = *(byte*)((nint)source + 37);
		*(byte*)((nint)target + 38) = *(byte*)((nint)source + 38);
		// Byte 39 is not copied. Two more fb members follow at 40 and 72, and a ushort sits at
		// 104.
		abyg((types.fb*)((nint)target + 40), (types.fb*)((nint)source + 40));
		abyg((types.fb*)((nint)target + 72), (types.fb*)((nint)source + 72));
		*(ushort*)((nint)target + 104) = *(ushort*)((nint)source + 104);
		return target;
	}

	/// <summary>
	/// Three ei members at 0, 32 and 64 are copied. pmn reuses this method for its nested block.
	/// </summary>
	internal static unsafe product.ksn.AgreementIds* pmm(product.ksn.AgreementIds* target, product.ksn.AgreementIds* source)
	{
		abxi((types.ei*)target, (types.ei*)source);
		abxi((types.ei*)((nint)target + 32), (types.ei*)((nint)source + 32));
		abxi((types.ei*)((nint)target + 64), (types.ei*)((nint)source + 64));
		return target;
	}

	internal static unsafe product.ksn.Agreement* pmn(product.ksn.Agreement* target, product.ksn.Agreement* source)
	{
		abxi((types.ei*)target, (types.ei*)source);
		abxi((types.ei*)((nint)target + 32), (types.ei*)((nint)source + 32));
		// The nested AgreementIds starts at 64, so its members land at 64, 96 and 128 in the outer
		// struct. For example, the member at 32 inside AgreementIds sits at 96 here.
		pmm((product.ksn.AgreementIds*)((nint)target + 64), (product.ksn.AgreementIds*)((nint)source + 64));
		return target;
	}

	/// <summary>
	/// The byte at 0 is copied directly, bytes 1 to 3 are skipped, and ei members follow at 4 and
	/// 36.
	/// </summary>
	internal static unsafe ksc_settings_compatibility.Task.RunAs* pmo(ksc_settings_compatibility.Task.RunAs* target, ksc_settings_compatibility.Task.RunAs* source)
	{
		*(byte*)target = *(byte*)source;
		abxi((types.ei*)((nint)target + 4), (types.ei*)((nint)source + 4));
		abxi((types.ei*)((nint)target + 36), (types.ei*)((nint)source + 36));
		return target;
	}

	internal static unsafe ksc_settings_compatibility.kart.ApplicationSettings.PasswordProtection* pmr(ksc_settings_compatibility.kart.ApplicationSettings.PasswordProtection* target, ksc_settings_compatibility.kart.ApplicationSettings.PasswordProtection* source)
	{
		// The same shape appears twice. An ei member is followed by two bytes at +32 and +33,
		// first at the start of the struct and then in the nested block at 36.
		abxi((types.ei*)target, (types.ei*)source);
		*(byte*)((nint)target + 32) = *(byte*)((nint)source + 32);
		*(byte*)((nint)target + 33) = *(byte*)((nint)source + 33);
		// The nested block is addressed from offset 36, so its ei is copied at 36 and its bytes at
		// 68 and 69. The casts only reinterpret the pointer.
		ksc_settings_compatibility.aes* sourceBlock = (ksc_settings_compatibility.aes*)(void*)(types.ei*)((nint)source + 36);
		ksc_settings_compatibility.aes* targetBlock = (ksc_settings_compatibility.aes*)(void*)(types.ei*)((nint)target + 36);
		abxi((types.ei*)targetBlock, (types.ei*)sourceBlock);
		*(byte*)((nint)targetBlock + 32) = *(byte*)((nint)sourceBlock + 32);
		*(byte*)((nint)targetBlock + 33) = *(byte*)((nint)sourceBlock + 33);
		return target;
	}

	internal static unsafe ksc_settings_compatibility.kart.Notifications.SeverityNotifications* pmt(ksc_settings_compatibility.kart.Notifications.SeverityNotifications* target, ksc_settings_compatibility.kart.Notifications.SeverityNotifications* source)
	{
		// Each notification block is 20 bytes: a bkp member copied by vsf, then two bytes at +16
		// and +17. The first block is at 0, and three more follow at 20, 40 and 60.
		vsf((types.bkp*)target, (types.bkp*)source);
		*(byte*)((nint)target + 16) = *(byte*)((nint)source + 16);
		*(byte*)((nint)target + 17) = *(byte*)((nint)source + 17);
		ksc_settings_compatibility.afb* source2 = (ksc_settings_compatibility.afb*)(void*)(types.ei*)((nint)source + 20);
		ksc_settings_compatibility.afb* target2 = (ksc_settings_compatibility.afb*)(void*)(types.ei*)((nint)target + 20);
		vsf((types.bkp*)target2, (types.bkp*)source2);
		*(byte*)((nint)target2 + 16) = *(byte*)((nint)source2 + 16);
		*(byte*)((nint)target2 + 17) = *(byte*)((nint)source2 + 17);
		// In the third block, at 40, the bytes are copied at 56 and 57.
		ksc_settings_compatibility.afb* source3 = (ksc_settings_compatibility.afb*)(void*)(types.ei*)((nint)source + 40);
		ksc_settings_compatibility.afb* target3 = (ksc_settings_compatibility.afb*)(void*)(types.ei*)((nint)target + 40);
		vsf((types.bkp*)target3, (types.bkp*)source3);
		*(byte*)((nint)target3 + 16) = *(byte*)((nint)source3 + 16);
		*(byte*)((nint)target3 + 17) = *(byte*)((nint)source3 + 17);
		ksc_settings_compatibility.afb* source4 = (ksc_settings_compatibility.afb*)(void*)(types.ei*)((nint)source + 60);
		ksc_settings_compatibility.afb* target4 = (ksc_settings_compatibility.afb*)(void*)(types.ei*)((nint)target + 60);
		vsf((types.bkp*)target4, (types.bkp*)source4);
		*(byte*)((nint)target4 + 16) = *(byte*)((nint)source4 + 16);
		*(byte*)((nint)target4 + 17) = *(byte*)((nint)source4 + 17);
		return target;
	}

	internal static unsafe ksc_settings_compatibility.kart.Notifications.ComponentsNotifications* pmu(ksc_settings_compatibility.kart.Notifications.ComponentsNotifications* target, ksc_settings_compatibility.kart.Notifications.ComponentsNotifications* source)
	{
		// Four SeverityNotifications are copied through pmt at 80-byte steps, 0 to 240. The 80
		// equals pmt's four blocks of 20 bytes.
		pmt((ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)target, (ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)source);
		pmt((ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)((nint)target + 80), (ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)((nint)source + 80));
		pmt((ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)((nint)target + 160), (ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)((nint)source + 160));
		pmt((ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)((nint)target + 240), (ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)((nint)source + 240));
		return target;
	}

	/// <summary>
	/// Two ei members at 0 and 32 are followed by four ints from 64 to 76, so the struct spans at
	/// least 80 bytes.
	/// </summary>
	internal static unsafe SoftwareVersion* pmw(SoftwareVersion* target, SoftwareVersion* source)
	{
		abxi((types.ei*)target, (types.ei*)source);
		abxi((types.ei*)((nint)target + 32), (types.ei*)((nint)source + 32));
		*(int*)((nint)target + 64) = *(int*)((nint)source + 64);
		*(int*)((nint)target + 68) = *(int*)((nint)source + 68);
		*(int*)((nint)target + 72) = *(int*)((nint)source + 72);
		*(int*)((nint)target + 76) = *(int*)((nint)source + 76);
		return target;
	}

	internal static unsafe ExecutableMetaInfo* pmx(ExecutableMetaInfo* target, ExecutableMetaInfo* source)
	{
		abxi((types.ei*)target, (types.ei*)source);
		abxi((types.ei*)((nint)target + 32), (types.ei*)((nint)source + 32));
		abxi((types.ei*)((nint)target + 64), (types.ei*)((nint)source + 64));
		// The two SoftwareVersion blocks at 96 and 176 are 80 bytes apart, which matches pmw's
		// last int at 76 plus its 4 bytes. The ei members then resume at 256.
		pmw((SoftwareVersion*)((nint)target + 96), (SoftwareVersion*)((nint)source + 96));
		pmw((SoftwareVersion*)((nint)target + 176), (SoftwareVersion*)((nint)source + 176));
		abxi((types.ei*)((nint)target + 256), (types.ei*)((nint)source + 256));
		abxi((types.ei*)((nint)target + 288), (types.ei*)((nint)source + 288));
		abxi((types.ei*)((nint)target + 320), (types.ei*)((nint)source + 320));
		abxi((types.ei*)((nint)target + 352), (types.ei*)((nint)source + 352));
		abxi((types.ei*)((nint)target + 384), (types.ei*)((nint)source + 384));
		return target;
	}

	/// <summary>
	/// The byte at 0 is followed by three ei members at 4, 36 and 68 and a bko member at 100 that
	/// is copied by vsc.
	/// </summary>
	internal static unsafe AppCategoryTreeItem* pmy(AppCategoryTreeItem* target, AppCategoryTreeItem* source)
	{
		*(byte*)target = *(byte*)source;
		abxi((types.ei*)((nint)target + 4), (types.ei*)((nint)source + 4));
		abxi((types.ei*)((nint)target + 36), (types.ei*)((nint)source + 36));
		abxi((types.ei*)((nint)target + 68), (types.ei*)((nint)source + 68));
		vsc((types.bko*)((nint)target + 100), (types.bko*)((nint)source + 100));
		return target;
	}

	/// <summary>
	/// Three fb members at 0, 32 and 64 are copied by abyg.
	/// </summary>
	internal static unsafe licensing.agreements.Agreement* pmz(licensing.agreements.Agreement* target, licensing.agreements.Agreement* source)
	{
		abyg((types.fb*)target, (types.fb*)source);
		abyg((types.fb*)((nint)target + 32), (types.fb*)((nint)source + 32));
		abyg((types.fb*)((nint)target + 64), (types.fb*)((nint)source + 64));
		return target;
	}

	/// <summary>
	/// An int at 0 and an ei member at 4, which ends at 36, are followed by five ints from 36 to
	/// 52.
	/// </summary>
	internal static unsafe product.subsystem.reporting.Result* pnb(product.subsystem.reporting.Result* target, product.subsystem.reporting.Result* source)
	{
		*(int*)target = *(int*)source;
		abxi((types.ei*)((nint)target + 4), (types.ei*)((nint)source + 4));
		*(int*)((nint)target + 36) = *(int*)((nint)source + 36);
		*(int*)((nint)target + 40) = *(int*)((nint)source + 40);
		*(int*)((nint)target + 44) = *(int*)((nint)source + 44);
		*(int*)((nint)target + 48) = *(int*)((nint)source + 48);
		*(int*)((nint)target + 52) = *(int*)((nint)source + 52);
		// The second ei member is at 56, and its 32 bytes end at 88, where three single bytes from
		// 88 to 90 are copied.
		abxi((types.ei*)((nint)target + 56), (types.ei*)((nint)source + 56));
		*(byte*)((nint)target + 88) = *(byte*)((nint)source + 88);
		*(byte*)((nint)target + 89) = *(byte*)((nint)source + 89);
		*(byte*)((nint)target + 90) = *(byte*)((nint)source + 90);
		return target;
	}

	internal static unsafe product.subsystem.reporting.Object* pnc(product.subsystem.reporting.Object* target, product.subsystem.reporting.Object* source)
	{
		*(int*)target = *(int*)source;
		*(int*)((nint)target + 4) = *(int*)((nint)source + 4);
		// Two ei members at 8 and 40 are followed by an int at 72. Two ej members at 76 and 92, 16
		// bytes apart, are copied by aavm, and a final ei member sits at 108.
		abxi((types.ei*)((nint)target + 8), (types.ei*)((nint)source + 8));
		abxi((types.ei*)((nint)target + 40), (types.ei*)((nint)source + 40));
		*(int*)((nint)target + 72) = *(int*)((nint)source + 72);
		aavm((types.ej*)((nint)target + 76), (types.ej*)((nint)source + 76));
		aavm((types.ej*)((nint)target + 92), (types.ej*)((nint)source + 92));
		abxi((types.ei*)((nint)target + 108), (types.ei*)((nint)source + 108));
		return target;
	}

	/// <summary>
	/// The int at 0 and the long at 8 are copied directly, and bytes 4 to 7 are not copied. Three
	/// ei members follow at 16, 48 and 80.
	/// </summary>
	internal static unsafe product.subsystem.reporting.Application* pnd(product.subsystem.reporting.Application* target, product.subsystem.reporting.Application* source)
	{
		*(int*)target = *(int*)source;
		*(long*)((nint)target + 8) = *(long*)((nint)source + 8);
		abxi((types.ei*)((nint)target + 16), (types.ei*)((nint)source + 16));
		abxi((types.ei*)((nint)target + 48), (types.ei*)((nint)source + 48));
		abxi((types.ei*)((nint)target + 80), (types.ei*)((nint)source + 80));
		return target;
	}

	/// <summary>
	/// The byte at 0 and the long at 8 are copied directly, and bytes 1 to 7 are not copied. Two ei
	/// members follow at 16 and 48.
	/// </summary>
	internal static unsafe product.subsystem.reporting.RemoteDetectInfo* pne(product.subsystem.reporting.RemoteDetectInfo* target, product.subsystem.reporting.RemoteDetectInfo* source)
	{
		*(byte*)target = *(byte*)source;
		*(long*)((nint)target + 8) = *(long*)((nint)source + 8);
		abxi((types.ei*)((nint)target + 16), (types.ei*)((nint)source + 16));
		abxi((types.ei*)((nint)target + 48), (types.ei*)((nint)source + 48));
		return target;
	}

	/// <summary>
	/// An ei member at 0 is followed by five 16-byte members, each with its own helper: bkn at 32,
	/// gz at 48, bkm at 64, and gf at 80 and 96.
	/// </summary>
	internal static unsafe product.subsystem.reporting.RuleWC* pnf(product.subsystem.reporting.RuleWC* target, product.subsystem.reporting.RuleWC* source)
	{
		abxi((types.ei*)target, (types.ei*)source);
		vsb((types.bkn*)((nint)target + 32), (types.bkn*)((nint)source + 32));
		wel((types.gz*)((nint)target + 48), (types.gz*)((nint)source + 48));
		vsa((types.bkm*)((nint)target + 64), (types.bkm*)((nint)source + 64));
		wef((types.gf*)((nint)target + 80), (types.gf*)((nint)source + 80));
		wef((types.gf*)((nint)target + 96), (types.gf*)((nint)source + 96));
		return target;
	}

	/// <summary>
	/// Nine ei members fill 0 through 287 at 32-byte steps. The long that follows therefore sits at
	/// 9 × 32 = 288.
	/// </summary>
	internal static unsafe product.subsystem.reporting.ObjectEAC* png(product.subsystem.reporting.ObjectEAC* target, product.subsystem.reporting.ObjectEAC* source)
	{
		abxi((types.ei*)target, (types.ei*)source);
		abxi((types.ei*)((nint)target + 32), (types.ei*)((nint)source + 32));
		abxi((types.ei*)((nint)target + 64), (types.ei*)((nint)source + 64));
		abxi((types.ei*)((nint)target + 96), (types.ei*)((nint)source + 96));
		abxi((types.ei*)((nint)target + 128), (types.ei*)((nint)source + 128));
		abxi((types.ei*)((nint)target + 160), (types.ei*)((nint)source + 160));
		abxi((types.ei*)((nint)target + 192), (types.ei*)((nint)source + 192));
		abxi((types.ei*)((nint)target + 224), (types.ei*)((nint)source + 224));
		abxi((types.ei*)((nint)target + 256), (types.ei*)((nint)source + 256));
		*(long*)((nint)target + 288) = *(long*)((nint)source + 288);
		return target;
	}

	/// <summary>
	/// Three ei members at 0, 32 and 64 are copied by abxi.
	/// </summary>
	internal static unsafe product.subsystem.reporting.Certificate* pnh(product.subsystem.reporting.Certificate* target, product.subsystem.reporting.Certificate* source)
	{
		abxi((types.ei*)target, (types.ei*)source);
		abxi((types.ei*)((nint)target + 32), (types.ei*)((nint)source + 32));
		abxi((types.ei*)((nint)target + 64), (types.ei*)((nint)source + 64));
		return target;
	}

	/// <summary>
	/// An ei member at 0, an int at 32 and an ei member at 36 are copied.
	/// </summary>
	internal static unsafe product.subsystem.reporting.UserEAC* pni(product.subsystem.reporting.UserEAC* target, product.subsystem.reporting.UserEAC* source)
	{
		abxi((types.ei*)target, (types.ei*)source);
		*(int*)((nint)target + 32) = *(int*)((nint)source + 32);
		abxi((types.ei*)((nint)target + 36), (types.ei*)((nint)source + 36));
		return target;
	}

	/// <summary>
	/// Two ei members at 0 and 32 are followed by ints at 64 and 68.
	/// </summary>
	internal static unsafe product.subsystem.reporting.Rule* pnj(product.subsystem.reporting.Rule* target, product.subsystem.reporting.Rule* source)
	{
		abxi((types.ei*)target, (types.ei*)source);
		abxi((types.ei*)((nint)target + 32), (types.ei*)((nint)source + 32));
		*(int*)((nint)target + 64) = *(int*)((nint)source + 64);
		*(int*)((nint)target + 68) = *(int*)((nint)source + 68);
		return target;
	}

	/// <summary>
	/// An int at 0 is followed by five ei members from 4 to 132 at 32-byte steps.
	/// </summary>
	internal static unsafe product.subsystem.reporting.ProcessInfo* pnk(product.subsystem.reporting.ProcessInfo* target, product.subsystem.reporting.ProcessInfo* source)
	{
		*(int*)target = *(int*)source;
		abxi((types.ei*)((nint)target + 4), (types.ei*)((nint)source + 4));
		abxi((types.ei*)((nint)target + 36), (types.ei*)((nint)source + 36));
		abxi((types.ei*)((nint)target + 68), (types.ei*)((nint)source + 68));
		abxi((types.ei*)((nint)target + 100), (types.ei*)((nint)source + 100));
		abxi((types.ei*)((nint)target + 132), (types.ei*)((nint)source + 132));
		return target;
	}

	/// <summary>
	/// Three ei members at 0, 32 and 64 are copied.
	/// </summary>
	internal static unsafe product.subsystem.reporting.FileInfo* pnl(product.subsystem.reporting.FileInfo* target, product.subsystem.reporting.FileInfo* source)
	{
		abxi((types.ei*)target, (types.ei*)source);
		abxi((types.ei*)((nint)target + 32), (types.ei*)((nint)source + 32));
		abxi((types.ei*)((nint)target + 64), (types.ei*)((nint)source + 64));
		return target;
	}

	/// <summary>
	/// An ei member at 0 and an int at 32 are followed by ei members at 36 and 68.
	/// </summary>
	internal static unsafe product.subsystem.reporting.Device* pnm(product.subsystem.reporting.Device* target, product.subsystem.reporting.Device* source)
	{
		abxi((types.ei*)target, (types.ei*)source);
		*(int*)((nint)target + 32) = *(int*)((nint)source + 32);
		abxi((types.ei*)((nint)target + 36), (types.ei*)((nint)source + 36));
		abxi((types.ei*)((nint)target + 68), (types.ei*)((nint)source + 68));
		return target;
	}

	/// <summary>
	/// Ei members at 0 and 32 are followed by an int at 64.
	/// </summary>
	internal static unsafe product.subsystem.reporting.AntiBridgingConnection* pnn(product.subsystem.reporting.AntiBridgingConnection* target, product.subsystem.reporting.AntiBridgingConnection* source)
	{
		abxi((types.ei*)target, (types.ei*)source);
		abxi((types.ei*)((nint)target + 32), (types.ei*)((nint)source + 32));
		*(int*)((nint)target + 64) = *(int*)((nint)source + 64);
		return target;
	}

	/// <summary>
	/// Three ei members at 0, 32 and 64 are copied.
	/// </summary>
	internal static unsafe product.subsystem.reporting.Keyboard* pno(product.subsystem.reporting.Keyboard* target, product.subsystem.reporting.Keyboard* source)
	{
		abxi((types.ei*)target, (types.ei*)source);
		abxi((types.ei*)((nint)target + 32), (types.ei*)((nint)source + 32));
		abxi((types.ei*)((nint)target + 64), (types.ei*)((nint)source + 64));
		return target;
	}

	/// <summary>
	/// An int at 0 is followed by three ei members at 4, 36 and 68.
	/// </summary>
	internal static unsafe product.subsystem.reporting.Module* pnp(product.subsystem.reporting.Module* target, product.subsystem.reporting.Module* source)
	{
		*(int*)target = *(int*)source;
		abxi((types.ei*)((nint)target + 4), (types.ei*)((nint)source + 4));
		abxi((types.ei*)((nint)target + 36), (types.ei*)((nint)source + 36));
		abxi((types.ei*)((nint)target + 68), (types.ei*)((nint)source + 68));
		return target;
	}

	/// <summary>
	/// Three ei members at 0, 32 and 64 are copied.
	/// </summary>
	internal static unsafe product.subsystem.reporting.ObjectInfo* pnq(product.subsystem.reporting.ObjectInfo* target, product.subsystem.reporting.ObjectInfo* source)
	{
		abxi((types.ei*)target, (types.ei*)source);
		abxi((types.ei*)((nint)target + 32), (types.ei*)((nint)source + 32));
		abxi((types.ei*)((nint)target + 64), (types.ei*)((nint)source + 64));
		return target;
	}

	/// <summary>
	/// Three ints at 0, 4 and 8 are followed by an ei member at 12 that is copied by abxi.
	/// </summary>
	internal static unsafe product.subsystem.reporting.VerdictInfo* pnr(product.subsystem.reporting.VerdictInfo* target, product.subsystem.reporting.VerdictInfo* source)
	{
		*(int*)target = *(int*)source;
		*(int*)((nint)target + 4) = *(int*)((nint)source + 4);
		*(int*)((nint)target + 8) = *(int*)((nint)source + 8);
		abxi((types.ei*)((nint)target + 12), (types.ei*)((nint)source + 12));
		return target;
	}

	/// <summary>
	/// Three ei members at 0, 32 and 64 are copied.
	/// </summary>
	internal static unsafe ksvla.viis.UserAgentInfo* pnu(ksvla.viis.UserAgentInfo* target, ksvla.viis.UserAgentInfo* source)
	{
		abxi((types.ei*)target, (types.ei*)source);
		abxi((types.ei*)((nint)target + 32), (types.ei*)((nint)source + 32));
		abxi((types.ei*)((nint)target + 64), (types.ei*)((nint)source + 64));
		return target;
	}

	/// <summary>
	/// Eight ei members from 0 to 224 at 32-byte steps are copied by abxi.
	/// </summary>
	internal static unsafe antimalware.MailPrefixes* poa(antimalware.MailPrefixes* target, antimalware.MailPrefixes* source)
	{
		abxi((types.ei*)target, (types.ei*)source);
		abxi((types.ei*)((nint)target + 32), (types.ei*)((nint)source + 32));
		abxi((types.ei*)((nint)target + 64), (types.ei*)((nint)source + 64));
		abxi((types.ei*)((nint)target + 96), (types.ei*)((nint)source + 96));
		abxi((types.ei*)((nint)target + 128), (types.ei*)((nint)source + 128));
		abxi((types.ei*)((nint)target + 160), (types.ei*)((nint)source + 160));
		abxi((types.ei*)((nint)target + 192), (types.ei*)((nint)source + 192));
		abxi((types.ei*)((nint)target + 224), (types.ei*)((nint)source + 224));
		return target;
	}

	/// <summary>
	/// The int at 0 and the longs at 8 and 16 are copied directly, and bytes 4 to 7 are not copied.
	/// The ej member at 24 goes through aavm.
	/// </summary>
	internal static unsafe app_core.common.RequestInitiator* pob(app_core.common.RequestInitiator* target, app_core.common.RequestInitiator* source)
	{
		*(int*)target = *(int*)source;
		*(long*)((nint)target + 8) = *(long*)((nint)source + 8);
		*(long*)((nint)target + 16) = *(long*)((nint)source + 16);
		aavm((types.ej*)((nint)target + 24), (types.ej*)((nint)source + 24));
		return target;
	}

	/// <summary>
	/// l is passed to waz, typed as the bns layout.
	/// </summary>
	internal static unsafe void pof(avf* l)
	{
		waz((eka.optional_detail.bns*)l);
	}

	/// <summary>
	/// l is passed to wav, typed as the bnr layout.
	/// </summary>
	internal static unsafe void pog(avg* l)
	{
		wav((eka.optional_detail.bnr*)l);
	}

	/// <summary>
	/// Bytes 0 and 1 are copied directly, and bytes 2 and 3 are skipped. Two boa members at 4 and
	/// 20 go through wcg, the byte at 36 is copied, the gz member at 40 goes through wel, and the
	/// byte at 56 comes last.
	/// </summary>
	internal static unsafe traffic_processing.product_features.webav.UrlAdvisorSettings* poh(traffic_processing.product_features.webav.UrlAdvisorSettings* target, traffic_processing.product_features.webav.UrlAdvisorSettings* source)
	{
		*(byte*)target = *(byte*)source;
		*(byte*)((nint)target + 1) = *(byte*)((nint)source + 1);
		wcg((types.boa*)((nint)target + 4), (types.boa*)((nint)source + 4));
		wcg((types.boa*)((nint)target + 20), (types.boa*)((nint)source + 20));
		*(byte*)((nint)target + 36) = *(byte*)((nint)source + 36);
		wel((types.gz*)((nint)target + 40), (types.gz*)((nint)source + 40));
		*(byte*)((nint)target + 56) = *(byte*)((nint)source + 56);
		return target;
	}
}
