/*
 * Adds a one-item `Next` to a wrapped `IEnumIDList`, which must be called on an STA thread. It
 * returns true with a fresh `ComPtr` only when exactly one ID was fetched with `S_OK`. Failing
 * HRESULTs, `S_FALSE` (end of list) and odd combinations all return false.
 */
using IntPtr = nint;
using NorveVia.Pure.RestoreTool.Common.Log;
using NorveVia.UI.Core.Exceptions.Diagnostics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Interfaces;

namespace NorveVia.Pure.RestoreTool.PathBrowsing.Native
{
	internal static class EnumIdListExtensions
	{
		public static bool Next(this ComObject<IEnumIDList> enumerator, out ComPtr? comPtr)
		{
			Guard.ArgumentIsNotNull(enumerator);
			ThreadApartmentGuard.EnsureCurrentThreadIsSta();

			comPtr = null;

			int result = enumerator.Value.Next(1, out IntPtr newComPtr, out int celtFetched);
			if (!HResult.IsSucceeded(result))
			{
				Tracer.TraceWarning($"IEnumIDList.Next() returns error code {result:x8}");
				return false;
			}

			// Warns only when neither the count nor the code looks like a normal single fetch or a
			// normal end. For example, `S_FALSE` with `celtFetched` 0 or 1 logs nothing.
			if (celtFetched != (int)WellKnownHResult.False
			    && result != (int)WellKnownHResult.False)
			{
				Tracer.TraceWarning($"IEnumIDList.Next() returns unexpected result: code = {result:x8}, celtFetched = {celtFetched}");
			}

			// Anything but one item with `S_OK` ends iteration. For example, `S_FALSE` with 0
			// fetched returns false and leaves `comPtr` null.
			if (celtFetched != (int)WellKnownHResult.False
			    || result != (int)WellKnownHResult.Ok)
			{
				return false;
			}

			comPtr = new ComPtr(newComPtr);
			return true;
		}

		private enum WellKnownHResult
		{
			Ok = 0,
			False = 1,
		}

		private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.PathBrowserDialog);
	}
}
