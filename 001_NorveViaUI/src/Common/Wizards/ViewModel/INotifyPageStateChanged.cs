/*
 * Lets a wizard page view model report a completed action with an object argument.
 */
using System;

#nullable enable
namespace NorveVia.UI.Common.Wizards.ViewModel
{
    internal interface INotifyPageStateChanged
    {
        event Action<object> ActionCompleted;
    }
}
