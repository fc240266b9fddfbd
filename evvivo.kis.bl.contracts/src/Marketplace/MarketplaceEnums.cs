using System;

namespace NorveVia.Kis.BL.Contracts.Marketplace
{
    /// <summary>
    /// Activation options of a third-party application; its manager reports None.
    /// </summary>
    [Flags]
    public enum ActivationOptions
    {
        None = 0,
    }

    /// <summary>
    /// State of a third-party application; its manager reports None.
    /// </summary>
    public enum ApplicationState
    {
        None = 0,
    }
}
