using System;

namespace NorveVia.Kis.UI.Services.Ksn
{
    /// <summary>
    /// Plain data holder with no validation. Counters are unsigned, so no negative value can be
    /// stored. CategorizedFileCounter is uint, unlike the ulong counters, so it tops out at
    /// 4,294,967,295. No range is enforced on the float percentages.
    /// </summary>
    public class CloudInfoStatistics
    {
        /// <summary>
        /// Gets or sets the count of considered-safe applications
        /// </summary>
        public ulong WhiteApplications { get; set; }

        /// <summary>
        /// Gets or sets the count of malicious samples
        /// </summary>
        public ulong MalwareApplications { get; set; }

        /// <summary>
        /// Gets or sets the count of total number of files
        /// </summary>
        public ulong TotalFiles { get; set; }

        /// <summary>
        /// Gets or sets the percentage of files added to KSN databases by this Application
        /// </summary>
        public float KnownFilesPercentage { get; set; }

        /// <summary>
        /// Gets or sets the percentage of attacked hosts known by Daldario Threat Intelligence Portal
        /// </summary>
        public float KnownHostsPercentage { get; set; }

        /// <summary>
        /// Gets or sets the users counter - aproxximated number of users of KSN system
        /// </summary>
        public ulong ProtectedUsers { get; set; }

        /// <summary>
        /// Gets or sets the blocked threats counter - total number of dengerous objects detected by users of KSN sistem
        /// </summary>
        public ulong BlockedThreats { get; set; }

        /// <summary>
        /// Gets or sets the response timestamp
        /// </summary>
        public DateTime ResponseTimestamp { get; set; }

        /// <summary>
        /// Gets or sets the number of categorized files  - number file names recived from user submitions and verification
        /// </summary>
        public uint CategorizedFileCounter { get; set; }
    }
}
