/*
 * Builds a Ciphertext from either a plain string or a SecureString.
 */
using System.Security;
using NorveVia.UI.Core.Shared.Ucp.SensitiveData;

namespace NorveVia.UI.Core.Shared.Ucp;

public interface ICiphertextFactory
{
    Ciphertext CreateFrom(string plainText);
    Ciphertext CreateFrom(SecureString secureString);
}
