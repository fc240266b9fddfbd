/*
 * Owns a pointer allocated with the COM task allocator and frees it with `FreeCoTaskMem` on the
 * first `Dispose`, unless the pointer is zero. Equality and hash codes compare only the raw
 * address, so two wrappers around one address are equal, even after disposal.
 */
using System.Runtime.InteropServices;
using IntPtr = nint;

namespace NorveVia.Pure.RestoreTool.PathBrowsing.Native
{
	public sealed class ComPtr : IDisposable
	{
		/// <summary>
		/// Shared instance. Disposing it frees nothing, but it still marks it disposed, and after
		/// that any conversion of it throws.
		/// </summary>
		public static readonly ComPtr Zero = new ComPtr(IntPtr.Zero);

		public ComPtr(IntPtr intPtr)
		{
			_intPtr = intPtr;
		}

		public static bool operator ==(ComPtr? first, ComPtr? second)
		{
			if (first is null || second is null)
				return first is null && second is null;

			return first.Equals(second);
		}

		public static bool operator !=(ComPtr? first, ComPtr? second)
		{
			return !(first == second);
		}

		/// <summary>
		/// A null wrapper converts to zero. A disposed wrapper throws `ObjectDisposedException`
		/// through `ToIntPtr`.
		/// </summary>
		public static implicit operator IntPtr(ComPtr ptr) => ptr == null ? IntPtr.Zero : ptr.ToIntPtr();

		public IntPtr ToIntPtr()
		{
			if (_isDisposed)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			return _intPtr;
		}

		public void Dispose()
		{
			if (_isDisposed)
				return;

			if (_intPtr != IntPtr.Zero)
			{
				Marshal.FreeCoTaskMem(_intPtr);
			}

			_isDisposed = true;
		}

		public override bool Equals(object? obj)
		{
			if (obj is not ComPtr ptr)
				return false;

			return ptr._intPtr == _intPtr;
		}

		public override int GetHashCode()
		{
			if (_intPtr == IntPtr.Zero)
			{
				return 0;
			}

			return _intPtr.GetHashCode();
		}

		private bool _isDisposed;
		private readonly IntPtr _intPtr;
	}
}
