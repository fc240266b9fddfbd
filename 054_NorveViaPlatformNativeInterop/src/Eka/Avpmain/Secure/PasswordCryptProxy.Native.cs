// The half of PasswordCryptProxy that its file calls and does not hold: the proxy constructor every
// proxy has (the native object and its service locator handed to BaseProxy), EncryptBinary (the
// native RSA encryptor behind it is the native product's: it throws NativeObjectCall.Absent, so
// m_rsaKey and m_rsaEncryptor are never made here), and unsafe_delete, which frees a native block
// after its destructor has run.
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure
{
  internal partial class PasswordCryptProxy
  {
    internal unsafe PasswordCryptProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
      : base(@object, serviceLocator)
    {
    }

    public virtual byte[] EncryptBinary(SecureString password) => throw Details.NativeObjectCall.Absent();

    private static unsafe void unsafe_delete(void* block, int size) => System.Runtime.InteropServices.NativeMemory.Free(block);
  }
}
