/*
 * A TaskFactory that schedules its tasks on a LimitedTaskScheduler constructed with
 * Environment.ProcessorCount, the number of logical processors.
 */
namespace NorveVia.Pure.RestoreTool.Common.Threading
{
    using System;
    using System.Threading.Tasks;

    using NorveVia.UI.Framework.ThirdParty.Threading;

    public class CpuCountLimitedConcurrencyTaskFactory : TaskFactory
    {
        public CpuCountLimitedConcurrencyTaskFactory() : base(new LimitedTaskScheduler(Environment.ProcessorCount))
        {
        }
    }
}
