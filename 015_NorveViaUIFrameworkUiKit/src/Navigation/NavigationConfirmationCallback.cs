using System;

namespace NorveVia.UI.Framework.UiKit.Navigation
{
    /// <summary>
    /// Delegate for the navigation confirmation callback. Receives the
    /// <see cref="NavigationContext"/> that triggered the confirmation and an
    /// <see cref="Action{T}"/> that receives the yes/no response.
    /// </summary>
    public delegate void NavigationConfirmationCallback(NavigationContext context, Action<bool> confirmAction);
}
