/*
 * Target that can be confirmed or cancelled; reread CanConfirm each time CanConfirmChanged fires.
 */
using System;

namespace NorveVia.Kis.UI.UserCommand
{
    public interface IConfirmCommandTarget
    {
        event EventHandler CanConfirmChanged;

        bool CanConfirm { get; }

        void Confirm();
        void Cancel();
    }
}
