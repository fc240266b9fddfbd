/*
 * Proxy that encrypts passwords and also owns a native RSA key and encryptor. It destroys and
 * frees both during disposal, before BaseProxy releases its holders.
 */
using System;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;
using product_platform.windows;
using product_platform.windows.detail;

namespace NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure
{
  internal partial class PasswordCryptProxy : Details.BaseProxy, IPasswordCrypt
  {
    private unsafe RsaEncryptor* m_rsaEncryptor;
    private unsafe CryptKeyBase* m_rsaKey;

    /// <summary>
    /// The key is released first, then the encryptor. Each runs its destructor before its memory is
    /// freed, and both fields are nulled so repeat disposal skips them.
    /// </summary>
    private unsafe void DisposeUnsatisfyingStructs()
    {
      var key = m_rsaKey;
      if (key != null)
      {
        key->destructor();
        unsafe_delete(key, sizeof(CryptKeyBase));
      }
      m_rsaKey = null;

      var encryptor = m_rsaEncryptor;
      if (encryptor != null)
      {
        ((RsaEncryptorBase*)encryptor)->destructor();
        unsafe_delete(encryptor, sizeof(RsaEncryptor));
      }
      m_rsaEncryptor = null;

      GC.KeepAlive(this);
    }

    public virtual string EncryptString(SecureString password)
    {
      // The encrypted bytes are returned as Base64 text.
      byte[] bytes = EncryptBinary(password);
      return Convert.ToBase64String(bytes);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing == true)
      {
        // The finally block makes sure the base holders are released even when native cleanup
        // throws.
        try
        {
          DisposeUnsatisfyingStructs();
        }
        finally
        {
          base.Dispose(true);
        }

      }
      else
      {
        base.Dispose(false);
      }
    }
  }
}
