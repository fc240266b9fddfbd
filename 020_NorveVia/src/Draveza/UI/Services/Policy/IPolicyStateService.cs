using System;

using NorveVia.UI.Core.Settings.ViewModel;


namespace NorveVia.Kis.UI.Services.Policy
{
    /// <summary>
    /// Service for getting information about polices current state
    /// </summary>
    public interface IPolicyStateService
    {
        /// <summary>
        /// Indicates that policy is applied and has effect on product;
        /// </summary>
        bool IsPolicyActive { get; }

        /// <summary>
        /// Occurs after <see cref="IsPolicyActive"/> value has changed
        /// </summary>
        event Action PolicyStateChanged;
    }
}
