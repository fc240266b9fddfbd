using System;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using System.Threading.Tasks;

namespace NorveVia.Kis.UI.Services.ProtectionScore
{
    /// <summary>
    /// Provides information about Protection Score Manager and initializes it.
    /// </summary>
    public interface IProtectionScoreManagerInitializer
    {
        /// <summary>
        /// Gets value indicating whether Protection Score Manager was initialized.
        /// </summary>
        bool IsInitialized { get; }
        
        /// <summary>
        /// Occurs when Protection Score manager initialization is finished.
        /// </summary>
        event Action InitializationFinished;

        /// <summary>
        /// Requests categories for initialized Protection Score Manager.
        /// </summary>
        Task<ProblemCategory[]> GetSupportedCategories();
    }
}
