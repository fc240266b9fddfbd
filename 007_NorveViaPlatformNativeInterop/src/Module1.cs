using eka;
using NorveVia.Platform.NativeInterop.Details;
using product;
using product_platform.windows;
using System;
using System.Runtime.CompilerServices;
using types = eka.types;

internal partial class Module1
{
	internal static unsafe void piv(ey* l)
	{
		// The helper gets the address 8 bytes into l, not l itself.
		vbc((fg*)((nint)l + 8));
	}

	internal static DateTime piw(ulong time)
	{
		// Seconds count from midnight on 1 January 1970, and the result has
		// DateTimeKind.Unspecified, so it carries no time zone. For example, 86400 gives 2 January
		// 1970 00:00. AddSeconds throws ArgumentOutOfRangeException for a count past
		// DateTime.MaxValue.
		DateTime d = new DateTime(1970, 1, 1);
		return d.AddSeconds(time);
	}

	internal static ulong pix(DateTime dateTime)
	{
		// The subtraction ignores the Kind of dateTime, so a local and a UTC value with the same
		// clock reading give the same count.
		DateTime d = new DateTime(1970, 1, 1);
		TimeSpan timeSpan = (TimeSpan)(dateTime - d);
		// The cast drops the fraction, so 2 January 1970 00:00:00.9 gives 86400. A round trip
		// through piw loses everything below one second.
		return (ulong)timeSpan.TotalSeconds;
	}

	internal static unsafe string pja(types.ei* value)
	{
		return new string(vau(value));
	}

	internal static unsafe void* pje(RsaEncryptor* l, uint A_0)
	{
		// The helper runs first, and only then does bit 0 of A_0 decide whether the 4 byte block
		// is freed. Reversing the order would leave the helper working on freed memory. With bit 0
		// clear the caller keeps the storage. With it set, the returned pointer no longer refers
		// to live memory.
		uza(l);
		if ((A_0 & 1) != 0)
		{
			delete(l, 4u);
		}
		return l;
	}

	internal static unsafe secure_allocator* pjf(secure_allocator* l)
	{
		pjm((abi_v1_allocator*)l);
		return l;
	}

	internal static unsafe void pjg(secure_allocator* l)
	{
		uwq((abi_v1_allocator*)l);
	}

	internal static unsafe void pjh(types.ih* l)
	{
		// The allocator sits 12 bytes into the record. Only it is released, and no other field is
		// touched.
		secure_allocator* l2 = (secure_allocator*)((nint)l + 12);
		uwq((abi_v1_allocator*)l2);
	}

	internal static unsafe void pji(types.ij* l)
	{
		// The layout is the same as in pjh, with the allocator at offset 12.
		secure_allocator* l2 = (secure_allocator*)((nint)l + 12);
		uwq((abi_v1_allocator*)l2);
	}

	internal static unsafe void pjj(types.iq* l)
	{
		// The layout is the same as in pjh, with the allocator at offset 12.
		secure_allocator* l2 = (secure_allocator*)((nint)l + 12);
		uwq((abi_v1_allocator*)l2);
	}

	internal static unsafe void* pjk(dw* l, uint A_0)
	{
		// This follows the same order as pje. vbl runs first, and the 4 byte block is freed only
		// when bit 0 of A_0 is set.
		vbl(l);
		if ((A_0 & 1) != 0)
		{
			delete(l, 4u);
		}
		return l;
	}

	internal static unsafe void* pjl(dx* l, uint A_0)
	{
		// This follows the same order as pje. uzy runs first, and the 4 byte block is freed only
		// when bit 0 of A_0 is set.
		uzy(l);
		if ((A_0 & 1) != 0)
		{
			delete(l, 4u);
		}
		return l;
	}

	[SpecialName]
	internal static unsafe secure_allocator* pjf(secure_allocator* l, secure_allocator* A_0)
	{
		pjm((abi_v1_allocator*)l, (abi_v1_allocator*)A_0);
		return l;
	}

	[SpecialName]
	internal static unsafe abi_v1_allocator* pjm(abi_v1_allocator* l, abi_v1_allocator* A_0)
	{
		abxl((fg*)l, (fg*)A_0);
		return l;
	}

	internal static unsafe IObject* pjn(IStructHolder holder)
	{
		// GetValue is called twice, once to test and once to return, so it has to give the same
		// pointer both times. A null holder and a null value throw ArgumentException with
		// different messages, so the two failures can be told apart.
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

	internal static unsafe IServiceLocator* pjo(IStructHolder holder)
	{
		// The checks and messages are the same as in pjn, but the value is returned as an
		// IServiceLocator pointer.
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

	internal static unsafe eka.sensitive_data.CiphertextRange* pjq(eka.sensitive_data.CiphertextRange* l, eka.sensitive_data.Ciphertext* __param0)
	{
		vck((types.gd*)l, __param0);
		return l;
	}

	internal static unsafe void* pjw(cCfgEx* l, uint A_0)
	{
		// This follows the same order as pje, but the block freed here is 548 bytes. Only bit 0 of
		// A_0 is tested.
		uyt(l);
		if ((A_0 & 1) != 0)
		{
			delete(l, 548u);
		}
		return l;
	}

	/// <summary>
	/// The pointer cast keeps the address and only changes the type passed to uxd.
	/// </summary>
	internal static unsafe void pkd(NativeLayouts.CheckResultFailedException* l)
	{
		uxd((ResultCodeException*)l);
	}

	/// <summary>
	/// The pointer cast keeps the address and only changes the type passed to uxb.
	/// </summary>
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

	internal static unsafe string plt(std.es* _from_obj)
	{
		uint num = wfn(_from_obj);
		char* ptr = aauz(_from_obj);
		// The length is checked before the cast because the string constructor takes an int. A
		// count above int.MaxValue, such as 0x80000000, would turn negative once cast. A count of
		// zero gives an empty string.
		if (num > int.MaxValue)
		{
			throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
		}
		return new string(ptr, 0, (int)num);
	}

	/// <summary>
	/// This copies A_0 into l field by field at fixed byte offsets, which must match the native
	/// layout. Bytes 1 to 3 are not copied, since the next field starts at 4. It returns l, so
	/// copies can be nested or chained.
	/// </summary>
	internal static unsafe watchdog.patch_management.KsnAgreementInfo* pma(watchdog.patch_management.KsnAgreementInfo* l, watchdog.patch_management.KsnAgreementInfo* A_0)
	{
		*(byte*)l = *(byte*)A_0;
		wef((types.gf*)((nint)l + 4), (types.gf*)((nint)A_0 + 4));
		abxi((types.ei*)((nint)l + 20), (types.ei*)((nint)A_0 + 20));
		return l;
	}

	/// <summary>
	/// These are six string fields, 32 bytes apart, at offsets 0 through 160.
	/// </summary>
	internal static unsafe watchdog.patch_management.SecurityCenterInfo* pmb(watchdog.patch_management.SecurityCenterInfo* l, watchdog.patch_management.SecurityCenterInfo* A_0)
	{
		abxi((types.ei*)l, (types.ei*)A_0);
		abxi((types.ei*)((nint)l + 32), (types.ei*)((nint)A_0 + 32));
		abxi((types.ei*)((nint)l + 64), (types.ei*)((nint)A_0 + 64));
		abxi((types.ei*)((nint)l + 96), (types.ei*)((nint)A_0 + 96));
		abxi((types.ei*)((nint)l + 128), (types.ei*)((nint)A_0 + 128));
		abxi((types.ei*)((nint)l + 160), (types.ei*)((nint)A_0 + 160));
		return l;
	}

	/// <summary>
	/// Flag bytes at 0 and 164 sit among 32 byte string fields. Bytes 165 to 167 are not copied,
	/// because the next string starts at 168.
	/// </summary>
	internal static unsafe watchdog.patch_management.BasesDownloadSettings* pmc(watchdog.patch_management.BasesDownloadSettings* l, watchdog.patch_management.BasesDownloadSettings* A_0)
	{
		*(byte*)l = *(byte*)A_0;
		abxi((types.ei*)((nint)l + 4), (types.ei*)((nint)A_0 + 4));
		abxi((types.ei*)((nint)l + 36), (types.ei*)((nint)A_0 + 36));
		abxi((types.ei*)((nint)l + 68), (types.ei*)((nint)A_0 + 68));
		abxi((types.ei*)((nint)l + 100), (types.ei*)((nint)A_0 + 100));
		abxi((types.ei*)((nint)l + 132), (types.ei*)((nint)A_0 + 132));
		*(byte*)((nint)l + 164) = *(byte*)((nint)A_0 + 164);
		abxi((types.ei*)((nint)l + 168), (types.ei*)((nint)A_0 + 168));
		abxi((types.ei*)((nint)l + 200), (types.ei*)((nint)A_0 + 200));
		abxi((types.ei*)((nint)l + 232), (types.ei*)((nint)A_0 + 232));
		return l;
	}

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

	/// <summary>
	/// The layout is an int at 0, a 32 byte field at 4, flag bytes at 36 to 38, 32 byte fields at
	/// 40 and 72, and a ushort at 104. Byte 39 is never copied.
	/// </summary>
	internal static unsafe plc_checker.PlcConnectionSettings* pml(plc_checker.PlcConnectionSettings* l, plc_checker.PlcConnectionSettings* A_0)
	{
		*(int*)l = *(int*)A_0;
		abyg((types.fb*)((nint)l + 4), (types.fb*)((nint)A_0 + 4));
		*(byte*)((nint)l + 36) = *(byte*)((nint)A_0 + 36);
		*(byte*)((nint)l + 37) = *(byte*)((nint)A_0 + 37);
		*(byte*)((nint)l + 38) = *(byte*)((nint)A_0 + 38);
		abyg((types.fb*)((nint)l + 40), (types.fb*)((nint)A_0 + 40));
		abyg((types.fb*)((nint)l + 72), (types.fb*)((nint)A_0 + 72));
		*(ushort*)((nint)l + 104) = *(ushort*)((nint)A_0 + 104);
		return l;
	}

	internal static unsafe product.ksn.AgreementIds* pmm(product.ksn.AgreementIds* l, product.ksn.AgreementIds* A_0)
	{
		abxi((types.ei*)l, (types.ei*)A_0);
		abxi((types.ei*)((nint)l + 32), (types.ei*)((nint)A_0 + 32));
		abxi((types.ei*)((nint)l + 64), (types.ei*)((nint)A_0 + 64));
		return l;
	}

	internal static unsafe product.ksn.Agreement* pmn(product.ksn.Agreement* l, product.ksn.Agreement* A_0)
	{
		abxi((types.ei*)l, (types.ei*)A_0);
		abxi((types.ei*)((nint)l + 32), (types.ei*)((nint)A_0 + 32));
		// The nested AgreementIds starts after two 32 byte strings (2 × 32 = 64). It is copied
		// with pmm, which covers its three strings.
		pmm((product.ksn.AgreementIds*)((nint)l + 64), (product.ksn.AgreementIds*)((nint)A_0 + 64));
		return l;
	}

	internal static unsafe ksc_settings_compatibility.Task.RunAs* pmo(ksc_settings_compatibility.Task.RunAs* l, ksc_settings_compatibility.Task.RunAs* A_0)
	{
		*(byte*)l = *(byte*)A_0;
		abxi((types.ei*)((nint)l + 4), (types.ei*)((nint)A_0 + 4));
		abxi((types.ei*)((nint)l + 36), (types.ei*)((nint)A_0 + 36));
		return l;
	}

	internal static unsafe ksc_settings_compatibility.kart.ApplicationSettings.PasswordProtection* pmr(ksc_settings_compatibility.kart.ApplicationSettings.PasswordProtection* l, ksc_settings_compatibility.kart.ApplicationSettings.PasswordProtection* A_0)
	{
		abxi((types.ei*)l, (types.ei*)A_0);
		*(byte*)((nint)l + 32) = *(byte*)((nint)A_0 + 32);
		*(byte*)((nint)l + 33) = *(byte*)((nint)A_0 + 33);
		// The block at 36 has the same shape as the start of this record: a 32 byte string, then
		// bytes at +32 and +33. It is copied inline through pointers into both records.
		ksc_settings_compatibility.aes* ptr = (ksc_settings_compatibility.aes*)(void*)(types.ei*)((nint)A_0 + 36);
		ksc_settings_compatibility.aes* l2 = (ksc_settings_compatibility.aes*)(void*)(types.ei*)((nint)l + 36);
		abxi((types.ei*)l2, (types.ei*)ptr);
		*(byte*)((nint)l2 + 32) = *(byte*)((nint)ptr + 32);
		*(byte*)((nint)l2 + 33) = *(byte*)((nint)ptr + 33);
		return l;
	}

	internal static unsafe ksc_settings_compatibility.kart.Notifications.SeverityNotifications* pmt(ksc_settings_compatibility.kart.Notifications.SeverityNotifications* l, ksc_settings_compatibility.kart.Notifications.SeverityNotifications* A_0)
	{
		// The record is four 20 byte blocks at 0, 20, 40 and 60. Each block is a 16 byte field
		// followed by bytes at +16 and +17, so the whole record is 80 bytes.
		vsf((types.bkp*)l, (types.bkp*)A_0);
		*(byte*)((nint)l + 16) = *(byte*)((nint)A_0 + 16);
		*(byte*)((nint)l + 17) = *(byte*)((nint)A_0 + 17);
		ksc_settings_compatibility.afb* ptr = (ksc_settings_compatibility.afb*)(void*)(types.ei*)((nint)A_0 + 20);
		ksc_settings_compatibility.afb* l2 = (ksc_settings_compatibility.afb*)(void*)(types.ei*)((nint)l + 20);
		vsf((types.bkp*)l2, (types.bkp*)ptr);
		*(byte*)((nint)l2 + 16) = *(byte*)((nint)ptr + 16);
		*(byte*)((nint)l2 + 17) = *(byte*)((nint)ptr + 17);
		ksc_settings_compatibility.afb* ptr2 = (ksc_settings_compatibility.afb*)(void*)(types.ei*)((nint)A_0 + 40);
		ksc_settings_compatibility.afb* l3 = (ksc_settings_compatibility.afb*)(void*)(types.ei*)((nint)l + 40);
		vsf((types.bkp*)l3, (types.bkp*)ptr2);
		*(byte*)((nint)l3 + 16) = *(byte*)((nint)ptr2 + 16);
		*(byte*)((nint)l3 + 17) = *(byte*)((nint)ptr2 + 17);
		ksc_settings_compatibility.afb* ptr3 = (ksc_settings_compatibility.afb*)(void*)(types.ei*)((nint)A_0 + 60);
		ksc_settings_compatibility.afb* l4 = (ksc_settings_compatibility.afb*)(void*)(types.ei*)((nint)l + 60);
		vsf((types.bkp*)l4, (types.bkp*)ptr3);
		*(byte*)((nint)l4 + 16) = *(byte*)((nint)ptr3 + 16);
		*(byte*)((nint)l4 + 17) = *(byte*)((nint)ptr3 + 17);
		return l;
	}

	internal static unsafe ksc_settings_compatibility.kart.Notifications.ComponentsNotifications* pmu(ksc_settings_compatibility.kart.Notifications.ComponentsNotifications* l, ksc_settings_compatibility.kart.Notifications.ComponentsNotifications* A_0)
	{
		// SeverityNotifications takes 80 bytes, so the four copies sit at 0, 80, 160 and 240. If
		// its size changes, these offsets must move with it.
		pmt((ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)l, (ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)A_0);
		pmt((ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)((nint)l + 80), (ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)((nint)A_0 + 80));
		pmt((ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)((nint)l + 160), (ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)((nint)A_0 + 160));
		pmt((ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)((nint)l + 240), (ksc_settings_compatibility.kart.Notifications.SeverityNotifications*)((nint)A_0 + 240));
		return l;
	}

	internal static unsafe SoftwareVersion* pmw(SoftwareVersion* l, SoftwareVersion* A_0)
	{
		// Two 32 byte strings and four ints end at byte 80. ExecutableMetaInfo relies on that size
		// as its stride.
		abxi((types.ei*)l, (types.ei*)A_0);
		abxi((types.ei*)((nint)l + 32), (types.ei*)((nint)A_0 + 32));
		*(int*)((nint)l + 64) = *(int*)((nint)A_0 + 64);
		*(int*)((nint)l + 68) = *(int*)((nint)A_0 + 68);
		*(int*)((nint)l + 72) = *(int*)((nint)A_0 + 72);
		*(int*)((nint)l + 76) = *(int*)((nint)A_0 + 76);
		return l;
	}

	internal static unsafe ExecutableMetaInfo* pmx(ExecutableMetaInfo* l, ExecutableMetaInfo* A_0)
	{
		abxi((types.ei*)l, (types.ei*)A_0);
		abxi((types.ei*)((nint)l + 32), (types.ei*)((nint)A_0 + 32));
		abxi((types.ei*)((nint)l + 64), (types.ei*)((nint)A_0 + 64));
		// Each SoftwareVersion takes 80 bytes, so 96 + 80 = 176 and 176 + 80 = 256, where the
		// string fields resume.
		pmw((SoftwareVersion*)((nint)l + 96), (SoftwareVersion*)((nint)A_0 + 96));
		pmw((SoftwareVersion*)((nint)l + 176), (SoftwareVersion*)((nint)A_0 + 176));
		abxi((types.ei*)((nint)l + 256), (types.ei*)((nint)A_0 + 256));
		abxi((types.ei*)((nint)l + 288), (types.ei*)((nint)A_0 + 288));
		abxi((types.ei*)((nint)l + 320), (types.ei*)((nint)A_0 + 320));
		abxi((types.ei*)((nint)l + 352), (types.ei*)((nint)A_0 + 352));
		abxi((types.ei*)((nint)l + 384), (types.ei*)((nint)A_0 + 384));
		return l;
	}

	internal static unsafe AppCategoryTreeItem* pmy(AppCategoryTreeItem* l, AppCategoryTreeItem* A_0)
	{
		*(byte*)l = *(byte*)A_0;
		abxi((types.ei*)((nint)l + 4), (types.ei*)((nint)A_0 + 4));
		abxi((types.ei*)((nint)l + 36), (types.ei*)((nint)A_0 + 36));
		abxi((types.ei*)((nint)l + 68), (types.ei*)((nint)A_0 + 68));
		vsc((types.bko*)((nint)l + 100), (types.bko*)((nint)A_0 + 100));
		return l;
	}

	internal static unsafe licensing.agreements.Agreement* pmz(licensing.agreements.Agreement* l, licensing.agreements.Agreement* A_0)
	{
		abyg((types.fb*)l, (types.fb*)A_0);
		abyg((types.fb*)((nint)l + 32), (types.fb*)((nint)A_0 + 32));
		abyg((types.fb*)((nint)l + 64), (types.fb*)((nint)A_0 + 64));
		return l;
	}

	/// <summary>
	/// Five ints at 36 to 52 follow the string at 4. Three bytes at 88 to 90 follow the string at
	/// 56.
	/// </summary>
	internal static unsafe product.subsystem.reporting.Result* pnb(product.subsystem.reporting.Result* l, product.subsystem.reporting.Result* A_0)
	{
		*(int*)l = *(int*)A_0;
		abxi((types.ei*)((nint)l + 4), (types.ei*)((nint)A_0 + 4));
		*(int*)((nint)l + 36) = *(int*)((nint)A_0 + 36);
		*(int*)((nint)l + 40) = *(int*)((nint)A_0 + 40);
		*(int*)((nint)l + 44) = *(int*)((nint)A_0 + 44);
		*(int*)((nint)l + 48) = *(int*)((nint)A_0 + 48);
		*(int*)((nint)l + 52) = *(int*)((nint)A_0 + 52);
		abxi((types.ei*)((nint)l + 56), (types.ei*)((nint)A_0 + 56));
		*(byte*)((nint)l + 88) = *(byte*)((nint)A_0 + 88);
		*(byte*)((nint)l + 89) = *(byte*)((nint)A_0 + 89);
		*(byte*)((nint)l + 90) = *(byte*)((nint)A_0 + 90);
		return l;
	}

	internal static unsafe product.subsystem.reporting.Object* pnc(product.subsystem.reporting.Object* l, product.subsystem.reporting.Object* A_0)
	{
		*(int*)l = *(int*)A_0;
		*(int*)((nint)l + 4) = *(int*)((nint)A_0 + 4);
		abxi((types.ei*)((nint)l + 8), (types.ei*)((nint)A_0 + 8));
		abxi((types.ei*)((nint)l + 40), (types.ei*)((nint)A_0 + 40));
		*(int*)((nint)l + 72) = *(int*)((nint)A_0 + 72);
		aavm((types.ej*)((nint)l + 76), (types.ej*)((nint)A_0 + 76));
		aavm((types.ej*)((nint)l + 92), (types.ej*)((nint)A_0 + 92));
		abxi((types.ei*)((nint)l + 108), (types.ei*)((nint)A_0 + 108));
		return l;
	}

	/// <summary>
	/// Bytes 4 to 7, between the int and the long at 8, are not copied.
	/// </summary>
	internal static unsafe product.subsystem.reporting.Application* pnd(product.subsystem.reporting.Application* l, product.subsystem.reporting.Application* A_0)
	{
		*(int*)l = *(int*)A_0;
		*(long*)((nint)l + 8) = *(long*)((nint)A_0 + 8);
		abxi((types.ei*)((nint)l + 16), (types.ei*)((nint)A_0 + 16));
		abxi((types.ei*)((nint)l + 48), (types.ei*)((nint)A_0 + 48));
		abxi((types.ei*)((nint)l + 80), (types.ei*)((nint)A_0 + 80));
		return l;
	}

	internal static unsafe product.subsystem.reporting.RemoteDetectInfo* pne(product.subsystem.reporting.RemoteDetectInfo* l, product.subsystem.reporting.RemoteDetectInfo* A_0)
	{
		*(byte*)l = *(byte*)A_0;
		*(long*)((nint)l + 8) = *(long*)((nint)A_0 + 8);
		abxi((types.ei*)((nint)l + 16), (types.ei*)((nint)A_0 + 16));
		abxi((types.ei*)((nint)l + 48), (types.ei*)((nint)A_0 + 48));
		return l;
	}

	internal static unsafe product.subsystem.reporting.RuleWC* pnf(product.subsystem.reporting.RuleWC* l, product.subsystem.reporting.RuleWC* A_0)
	{
		abxi((types.ei*)l, (types.ei*)A_0);
		vsb((types.bkn*)((nint)l + 32), (types.bkn*)((nint)A_0 + 32));
		wel((types.gz*)((nint)l + 48), (types.gz*)((nint)A_0 + 48));
		vsa((types.bkm*)((nint)l + 64), (types.bkm*)((nint)A_0 + 64));
		wef((types.gf*)((nint)l + 80), (types.gf*)((nint)A_0 + 80));
		wef((types.gf*)((nint)l + 96), (types.gf*)((nint)A_0 + 96));
		return l;
	}

	/// <summary>
	/// Nine 32 byte strings fill offsets 0 to 288, and the long at 288 ends the copied fields.
	/// </summary>
	internal static unsafe product.subsystem.reporting.ObjectEAC* png(product.subsystem.reporting.ObjectEAC* l, product.subsystem.reporting.ObjectEAC* A_0)
	{
		abxi((types.ei*)l, (types.ei*)A_0);
		abxi((types.ei*)((nint)l + 32), (types.ei*)((nint)A_0 + 32));
		abxi((types.ei*)((nint)l + 64), (types.ei*)((nint)A_0 + 64));
		abxi((types.ei*)((nint)l + 96), (types.ei*)((nint)A_0 + 96));
		abxi((types.ei*)((nint)l + 128), (types.ei*)((nint)A_0 + 128));
		abxi((types.ei*)((nint)l + 160), (types.ei*)((nint)A_0 + 160));
		abxi((types.ei*)((nint)l + 192), (types.ei*)((nint)A_0 + 192));
		abxi((types.ei*)((nint)l + 224), (types.ei*)((nint)A_0 + 224));
		abxi((types.ei*)((nint)l + 256), (types.ei*)((nint)A_0 + 256));
		*(long*)((nint)l + 288) = *(long*)((nint)A_0 + 288);
		return l;
	}

	internal static unsafe product.subsystem.reporting.Certificate* pnh(product.subsystem.reporting.Certificate* l, product.subsystem.reporting.Certificate* A_0)
	{
		abxi((types.ei*)l, (types.ei*)A_0);
		abxi((types.ei*)((nint)l + 32), (types.ei*)((nint)A_0 + 32));
		abxi((types.ei*)((nint)l + 64), (types.ei*)((nint)A_0 + 64));
		return l;
	}

	internal static unsafe product.subsystem.reporting.UserEAC* pni(product.subsystem.reporting.UserEAC* l, product.subsystem.reporting.UserEAC* A_0)
	{
		abxi((types.ei*)l, (types.ei*)A_0);
		*(int*)((nint)l + 32) = *(int*)((nint)A_0 + 32);
		abxi((types.ei*)((nint)l + 36), (types.ei*)((nint)A_0 + 36));
		return l;
	}

	internal static unsafe product.subsystem.reporting.Rule* pnj(product.subsystem.reporting.Rule* l, product.subsystem.reporting.Rule* A_0)
	{
		abxi((types.ei*)l, (types.ei*)A_0);
		abxi((types.ei*)((nint)l + 32), (types.ei*)((nint)A_0 + 32));
		*(int*)((nint)l + 64) = *(int*)((nint)A_0 + 64);
		*(int*)((nint)l + 68) = *(int*)((nint)A_0 + 68);
		return l;
	}

	internal static unsafe product.subsystem.reporting.ProcessInfo* pnk(product.subsystem.reporting.ProcessInfo* l, product.subsystem.reporting.ProcessInfo* A_0)
	{
		*(int*)l = *(int*)A_0;
		abxi((types.ei*)((nint)l + 4), (types.ei*)((nint)A_0 + 4));
		abxi((types.ei*)((nint)l + 36), (types.ei*)((nint)A_0 + 36));
		abxi((types.ei*)((nint)l + 68), (types.ei*)((nint)A_0 + 68));
		abxi((types.ei*)((nint)l + 100), (types.ei*)((nint)A_0 + 100));
		abxi((types.ei*)((nint)l + 132), (types.ei*)((nint)A_0 + 132));
		return l;
	}

	internal static unsafe product.subsystem.reporting.FileInfo* pnl(product.subsystem.reporting.FileInfo* l, product.subsystem.reporting.FileInfo* A_0)
	{
		abxi((types.ei*)l, (types.ei*)A_0);
		abxi((types.ei*)((nint)l + 32), (types.ei*)((nint)A_0 + 32));
		abxi((types.ei*)((nint)l + 64), (types.ei*)((nint)A_0 + 64));
		return l;
	}

	internal static unsafe product.subsystem.reporting.Device* pnm(product.subsystem.reporting.Device* l, product.subsystem.reporting.Device* A_0)
	{
		abxi((types.ei*)l, (types.ei*)A_0);
		*(int*)((nint)l + 32) = *(int*)((nint)A_0 + 32);
		abxi((types.ei*)((nint)l + 36), (types.ei*)((nint)A_0 + 36));
		abxi((types.ei*)((nint)l + 68), (types.ei*)((nint)A_0 + 68));
		return l;
	}

	internal static unsafe product.subsystem.reporting.AntiBridgingConnection* pnn(product.subsystem.reporting.AntiBridgingConnection* l, product.subsystem.reporting.AntiBridgingConnection* A_0)
	{
		abxi((types.ei*)l, (types.ei*)A_0);
		abxi((types.ei*)((nint)l + 32), (types.ei*)((nint)A_0 + 32));
		*(int*)((nint)l + 64) = *(int*)((nint)A_0 + 64);
		return l;
	}

	internal static unsafe product.subsystem.reporting.Keyboard* pno(product.subsystem.reporting.Keyboard* l, product.subsystem.reporting.Keyboard* A_0)
	{
		abxi((types.ei*)l, (types.ei*)A_0);
		abxi((types.ei*)((nint)l + 32), (types.ei*)((nint)A_0 + 32));
		abxi((types.ei*)((nint)l + 64), (types.ei*)((nint)A_0 + 64));
		return l;
	}

	internal static unsafe product.subsystem.reporting.Module* pnp(product.subsystem.reporting.Module* l, product.subsystem.reporting.Module* A_0)
	{
		*(int*)l = *(int*)A_0;
		abxi((types.ei*)((nint)l + 4), (types.ei*)((nint)A_0 + 4));
		abxi((types.ei*)((nint)l + 36), (types.ei*)((nint)A_0 + 36));
		abxi((types.ei*)((nint)l + 68), (types.ei*)((nint)A_0 + 68));
		return l;
	}

	internal static unsafe product.subsystem.reporting.ObjectInfo* pnq(product.subsystem.reporting.ObjectInfo* l, product.subsystem.reporting.ObjectInfo* A_0)
	{
		abxi((types.ei*)l, (types.ei*)A_0);
		abxi((types.ei*)((nint)l + 32), (types.ei*)((nint)A_0 + 32));
		abxi((types.ei*)((nint)l + 64), (types.ei*)((nint)A_0 + 64));
		return l;
	}

	internal static unsafe product.subsystem.reporting.VerdictInfo* pnr(product.subsystem.reporting.VerdictInfo* l, product.subsystem.reporting.VerdictInfo* A_0)
	{
		*(int*)l = *(int*)A_0;
		*(int*)((nint)l + 4) = *(int*)((nint)A_0 + 4);
		*(int*)((nint)l + 8) = *(int*)((nint)A_0 + 8);
		abxi((types.ei*)((nint)l + 12), (types.ei*)((nint)A_0 + 12));
		return l;
	}

	internal static unsafe ksvla.viis.UserAgentInfo* pnu(ksvla.viis.UserAgentInfo* l, ksvla.viis.UserAgentInfo* A_0)
	{
		abxi((types.ei*)l, (types.ei*)A_0);
		abxi((types.ei*)((nint)l + 32), (types.ei*)((nint)A_0 + 32));
		abxi((types.ei*)((nint)l + 64), (types.ei*)((nint)A_0 + 64));
		return l;
	}

	internal static unsafe antimalware.MailPrefixes* poa(antimalware.MailPrefixes* l, antimalware.MailPrefixes* A_0)
	{
		abxi((types.ei*)l, (types.ei*)A_0);
		abxi((types.ei*)((nint)l + 32), (types.ei*)((nint)A_0 + 32));
		abxi((types.ei*)((nint)l + 64), (types.ei*)((nint)A_0 + 64));
		abxi((types.ei*)((nint)l + 96), (types.ei*)((nint)A_0 + 96));
		abxi((types.ei*)((nint)l + 128), (types.ei*)((nint)A_0 + 128));
		abxi((types.ei*)((nint)l + 160), (types.ei*)((nint)A_0 + 160));
		abxi((types.ei*)((nint)l + 192), (types.ei*)((nint)A_0 + 192));
		abxi((types.ei*)((nint)l + 224), (types.ei*)((nint)A_0 + 224));
		return l;
	}

	/// <summary>
	/// The layout is an int, longs at 8 and 16, and a 16 byte field at 24. Bytes 4 to 7 are not
	/// copied.
	/// </summary>
	internal static unsafe app_core.common.RequestInitiator* pob(app_core.common.RequestInitiator* l, app_core.common.RequestInitiator* A_0)
	{
		*(int*)l = *(int*)A_0;
		*(long*)((nint)l + 8) = *(long*)((nint)A_0 + 8);
		*(long*)((nint)l + 16) = *(long*)((nint)A_0 + 16);
		aavm((types.ej*)((nint)l + 24), (types.ej*)((nint)A_0 + 24));
		return l;
	}

	internal static unsafe void pof(avf* l)
	{
		waz((eka.optional_detail.bns*)l);
	}

	internal static unsafe void pog(avg* l)
	{
		wav((eka.optional_detail.bnr*)l);
	}

	/// <summary>
	/// Flag bytes at 0, 1, 36 and 56 are interleaved with 16 byte fields at 4, 20 and 40.
	/// </summary>
	internal static unsafe traffic_processing.product_features.webav.UrlAdvisorSettings* poh(traffic_processing.product_features.webav.UrlAdvisorSettings* l, traffic_processing.product_features.webav.UrlAdvisorSettings* A_0)
	{
		*(byte*)l = *(byte*)A_0;
		*(byte*)((nint)l + 1) = *(byte*)((nint)A_0 + 1);
		wcg((types.boa*)((nint)l + 4), (types.boa*)((nint)A_0 + 4));
		wcg((types.boa*)((nint)l + 20), (types.boa*)((nint)A_0 + 20));
		*(byte*)((nint)l + 36) = *(byte*)((nint)A_0 + 36);
		wel((types.gz*)((nint)l + 40), (types.gz*)((nint)A_0 + 40));
		*(byte*)((nint)l + 56) = *(byte*)((nint)A_0 + 56);
		return l;
	}
}
