/*
 * Owns one COM runtime-callable wrapper. The constructor rejects null or non-COM values, `Value`
 * throws once the wrapper is disposed, and only the first `Dispose` releases it; later calls
 * return at once.
 */
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Pure.RestoreTool.PathBrowsing.Native
{
	public sealed class ComObject<T> : IDisposable where T : class
	{
		public T Value
		{
			get
			{
				if (_isDisposed)
					throw new ObjectDisposedException(this.GetType().FullName);

				return _comObject!;
			}
		}

		public ComObject(T? comObject)
		{
			Guard.ArgumentIsNotNull(comObject);
			Guard.Argument(Marshal.IsComObject(comObject));

			_comObject = comObject;
		}

		public void Dispose()
		{
			if (_isDisposed)
				return;

			Marshal.ReleaseComObject(_comObject!);

			_comObject = default;
			_isDisposed = true;
		}

		private bool _isDisposed;
		private T? _comObject;
	}
}
