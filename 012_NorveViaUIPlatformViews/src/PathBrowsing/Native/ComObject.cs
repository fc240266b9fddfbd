using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Views.PathBrowsing.Native
{
    /// <summary>
    /// The helper class for COM object wrapping. 
    /// </summary>
    /// <typeparam name="T">Any COM class interface.</typeparam>
    public sealed class ComObject<T> : IDisposable where T : class
    {
        private bool _isDisposed;
        private T _comObject;

        /// <summary>
        /// Initializes the ComObject wrapper with specified COM class interface. 
        /// </summary>
        /// <param name="comObject">Any COM class interface</param>
        public ComObject(T comObject)
        {
            Guard.ArgumentIsNotNull(comObject);
            // Only runtime-callable COM wrappers are accepted, since Dispose hands the object to
            // Marshal.ReleaseComObject.
            Guard.Argument(Marshal.IsComObject(comObject));
            _comObject = comObject;
        }

        /// <summary>
        /// Gets  the wrapped COM object. 
        /// </summary>
        public T Value
        {
            get
            {
                if (_isDisposed)
                {
                    // Reading after Dispose throws instead of returning a released wrapper.
                    throw new ObjectDisposedException(GetType().FullName);
                }

                return _comObject;
            }
        }

        /// <summary>
        /// Releases the wrapped COM object and sets all managed references to it null.
        /// </summary>
        public void Dispose()
        {
            // Dispose is idempotent, so the object is released only once.
            if (_isDisposed)
            {
                return;
            }

            Marshal.ReleaseComObject(_comObject);
            _comObject = null;

            _isDisposed = true;
        }
    }
}
