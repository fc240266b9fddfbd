/*
 * Callback that receives the entered storage password and whether to apply it.
 */
using System.Security;

namespace NorveVia.Pure.RestoreTool.ViewModel
{
  public delegate void AskStoragePasswordCallback(SecureString password, bool shouldApply);
}
