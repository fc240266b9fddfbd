using System;
using System.Threading.Tasks;
using NorveVia.UI.Framework.ThirdParty.Threading;

namespace NorveVia.UI.Common.Threading
{
    /// <summary>
    /// TaskFactory позволяющая запускать не более N параллельных задач,
    /// где N - кол-во процессоров.
    /// </summary>
    public class CpuCountLimitedConcurrencyTaskFactory : TaskFactory
    {
        /// <summary>
        /// Concurrency equals the logical processor count reported by Environment.ProcessorCount,
        /// for example 8 on an 8-thread machine.
        /// </summary>
        public CpuCountLimitedConcurrencyTaskFactory() 
            : base(new LimitedTaskScheduler(Environment.ProcessorCount))
        {
        }
    }
}
