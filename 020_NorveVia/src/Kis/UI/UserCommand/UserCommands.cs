using System;

namespace NorveVia.Kis.UI.UserCommand
{
    [Flags]
    public enum UserCommands
    {
        /// <summary>
        /// Bits are powers of two so a target can report several supported commands in one value;
        /// Cancel | Commit | Back is 1 + 2 + 16 = 19.
        /// </summary>
        None = 0,
        Cancel = 1,
        Commit = 2,
        Confirm = 4,
        /// <summary>
        /// The value 8 is never assigned, so no command occupies that bit.
        /// </summary>
        Back = 16,
        Next = 32,
        Add = 64,
        // The request-access page's command (CreateRequestAccessViewModel); no value given: the next free bit.
        Bottom = 128,
        // AddCriterionViewModel's file-storage command; no value given: the next free bit.
        Save = 256
    }
}
