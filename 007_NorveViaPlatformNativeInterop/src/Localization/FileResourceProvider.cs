/*
 * Owns a native file resource provider through m_provider and releases it at most once.
 * DisposeUnderlayingObject deletes it through the provider API and then sets the pointer to null,
 * so repeat calls do nothing. Dispose(), Dispose(bool) with either flag, and DisposeManaged all
 * end in that same release.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using NorveVia.UI.Core.FileSystem;
using NorveVia.UI.Framework.Eka;
using System.Diagnostics.CodeAnalysis;
using NorveVia.UI.Framework.Eka.NativeStructs;
using ProviderApi = NorveVia.Platform.NativeInterop.Localization.FileResourceProviderApi;

namespace NorveVia.Platform.NativeInterop.Localization
{
    public partial class FileResourceProvider : IResourceProvider, IDisposable
    {
        #region IDisposable Members

        private void DisposeManaged()
        {
            GC.SuppressFinalize(this);
            DisposeUnderlayingObject();
        }

        private unsafe void DisposeUnderlayingObject()
        {
            // The null check together with the reset below makes disposal idempotent: a second
            // Dispose finds null and skips the delete.
            if (this.m_provider != null)
            {
                ProviderApi.fileResourceProviderDelete(this.m_provider);
                this.m_provider = null;
            }
        }

        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                GC.SuppressFinalize(this);
                this.DisposeUnderlayingObject();
            }
            else
            {
                this.DisposeUnderlayingObject();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion

        private unsafe ProviderApi.FileResourceProvider* m_provider;
    }
}
