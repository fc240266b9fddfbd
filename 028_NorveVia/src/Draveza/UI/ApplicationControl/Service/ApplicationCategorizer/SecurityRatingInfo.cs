using System;

namespace NorveVia.Kis.UI.ApplicationControl.Service.ApplicationCategorizer
{
    /// <summary>
    /// Pairs a process with its analysis progress. The progress value is a percentage, so it is
    /// expected to stay between 0 and 100.
    /// </summary>
    public class SecurityRatingInfo
    {
        /// <summary>
        /// Идентификатор процесса
        /// </summary>
        public UInt64 ProcessID { get; set; }

        /// <summary>
        /// Прогресс анализа безопасности(число процентов)
        /// </summary>
        public UInt32 AnalysisProgress { get; set; }
    }
}
