/*
 * IProtectedAreaView
 */

using System;
using JetBrains.Annotations;

namespace NorveVia.UI.Common.PasswordProtection
{
    /// <summary>
    /// Lets a view model announce a successful password check through PasswordConfirmed.
    /// </summary>
    [PublicAPI]
    public interface ICheckPasswordViewModel
    {
        event EventHandler PasswordConfirmed;
    }
}
