/*
 * Declares a working-set control contract: switch regulation on or off, read back whether it is on
 * and the current size through ref arguments, trim the set or flush modified pages. Each method
 * returns a bool marshalled as one byte.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.MemoryMonitor
{
[Interface(Id = 2872035513u)]
public interface IMemoryMonitor : IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool RegulateWorkingSet(
		[MarshalAs(UnmanagedType.U1)] bool regulate);

	[return: MarshalAs(UnmanagedType.U1)]
	bool IsWorkingSetRegulated(
		ref bool regulated);

	[return: MarshalAs(UnmanagedType.U1)]
	bool GetWorkingSetSize(
		ref System.UInt64 size);

	[return: MarshalAs(UnmanagedType.U1)]
	bool TrimWorkingSet();

	[return: MarshalAs(UnmanagedType.U1)]
	bool FlushModifiedPages();
}
}
