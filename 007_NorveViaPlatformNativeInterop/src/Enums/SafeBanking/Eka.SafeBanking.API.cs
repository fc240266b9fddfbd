namespace NorveVia.Platform.NativeInterop.Enums.SafeBanking
{
using System;

    /// <summary>
    /// Represents 'SafeBankingError' Enum.
    /// </summary>
    public enum SafeBankingError : Int32
    {
        /// <summary>
        /// The value has the top bit set, so unchecked is needed to store it in a signed Int32,
        /// where it becomes negative.
        /// </summary>
        PluginError = unchecked((Int32)0xA0010009),
    }
}
