/*
 * Holds proxy login details, with the password kept in a SecureString.
 */
using System.Security;
namespace NorveVia.UI.Core.Services
{
  public class ProxyCredentials
  {
    public string Login { get; set; }
    public SecureString Password { get; set; }
    public bool ShouldSave { get; set; }
  }
}
