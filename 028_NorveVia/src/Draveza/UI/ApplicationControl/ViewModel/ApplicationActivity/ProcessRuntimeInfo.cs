/*
 * Keeps the runtime figures of one process: whether it is running, its CPU share, memory and disk
 * byte totals, and memory and disk percentages with usage levels. CPU share comes from the
 * differences between the latest ProcessRTInfo and SystemPerformanceInfo samples and the previous
 * ones, so Update must compute it before it stores the new samples. The memory and disk
 * percentages are set from outside, while the byte totals come from the latest sample. Running
 * state is encoded in the termination time, using a sentinel value.
 */
using System;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;

using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity
{
    public class ProcessRuntimeInfo : BaseViewModel
    {
        /// <summary>
        /// A termination time equal to MaxValue means the process is running; any other value is
        /// the moment it was marked stopped.
        /// </summary>
        private static readonly DateTime RunningProcessTerminationTime = DateTime.MaxValue;

        private readonly ComponentTracer _tracer = ComponentTracer.Get("ApplicationControl");

        private ProcessRTInfo          _runtimeInfo;
        private SystemPerformanceInfo  _systemSummaryInfo;
        private DateTime               _terminationTime;
        private double                 _cpuUsagePercent;
        private double                 _memoryUsagePercent;
        private double                 _diskUsagePercent;


        public ProcessRuntimeInfo()
        {
            // The default termination time is not the sentinel, so IsRunning reads false here and
            // the setter stores MaxValue.
            IsRunning         = true;
            _runtimeInfo      = new ProcessRTInfo();
            _systemSummaryInfo = new SystemPerformanceInfo();

            _cpuUsagePercent  = 0;
        }


        public bool IsRunning
        {
            get => _terminationTime == RunningProcessTerminationTime;
            set
            {
                if (IsRunning != value)
                {
                    // Setting false stamps the current time, and setting true again restores the
                    // sentinel, discarding that stamp.
                    _terminationTime = value ? RunningProcessTerminationTime : DateTime.Now;

                    RaisePropertyChanged(nameof(TerminationTime));
                    RaisePropertyChanged(nameof(IsRunning));
                }
            }
        }

        public double CpuUsagePercent => _cpuUsagePercent;

        public UsageLevel CpuUsageLevel
        {
            get
            {
                // The stored value is a fraction capped at 1 by TryCalculateCpuUsage, so the
                // thresholds are fractions; for example, 0.3 is Medium.
                return _cpuUsagePercent switch
                {
                    > 0.5  => UsageLevel.High,
                    > 0.25 => UsageLevel.Medium,
                    > 0    => UsageLevel.Low,
                    _      => UsageLevel.Unused
                };
            }
        }

        public ulong MemoryUsage => _runtimeInfo.WorkingSetSize;

        public double MemoryUsagePercent
        {
            get => _memoryUsagePercent;
            set
            {
                _memoryUsagePercent = value;

                RaisePropertyChanged(nameof(MemoryUsagePercent));
                RaisePropertyChanged(nameof(MemoryUsageLevel));
            }
        }

        public UsageLevel MemoryUsageLevel
        {
            get
            {
                // For example, 20 is Medium, while exactly 1 counts as Unused because every bound
                // is strict.
                return _memoryUsagePercent switch
                {
                    > 30 => UsageLevel.High,
                    > 15 => UsageLevel.Medium,
                    > 1  => UsageLevel.Low,
                    _    => UsageLevel.Unused,
                };
            }
        }

        /// <summary>
        /// The sum of the read and write byte counts in the latest sample.
        /// </summary>
        public ulong DiskUsage => _runtimeInfo.ReadByteCount + _runtimeInfo.WriteByteCount;

        public double DiskUsagePercent
        {
            get => _diskUsagePercent;
            set
            {
                _diskUsagePercent = value;

                RaisePropertyChanged(nameof(DiskUsagePercent));
                RaisePropertyChanged(nameof(DiskUsageLevel));
            }
        }

        public UsageLevel DiskUsageLevel
        {
            get
            {
                // For example, 25 is Medium and 45 is High.
                return _diskUsagePercent switch
                {
                    > 40 => UsageLevel.High,
                    > 20 => UsageLevel.Medium,
                    > 1  => UsageLevel.Low,
                    _    => UsageLevel.Unused,
                };
            }
        }

        public DateTime TerminationTime => _terminationTime;

        public void Update(ProcessRTInfo runtimeInfo, SystemPerformanceInfo systemSummaryInfo)
        {
            Guard.ArgumentIsNotNull(runtimeInfo, nameof(runtimeInfo));
            Guard.ArgumentIsNotNull(systemSummaryInfo, nameof(systemSummaryInfo));

            // This must run before the stored samples are replaced, because it subtracts them; on
            // the first call it subtracts the empty objects made in the constructor.
            TryCalculateCpuUsage(runtimeInfo, systemSummaryInfo);

            _runtimeInfo = runtimeInfo;
            _systemSummaryInfo = systemSummaryInfo;

            // Any arriving sample marks the process as running again, even if it had been set to
            // stopped.
            IsRunning = true;

            RaisePropertyChanged(nameof(MemoryUsage));
            RaisePropertyChanged(nameof(DiskUsage));
        }

        private void TryCalculateCpuUsage(ProcessRTInfo runtimeInfo, SystemPerformanceInfo systemSummaryInfo)
        {
            // The total processor time across the interval is the sum of the user, kernel and idle
            // deltas.
            double systemProcessorTime = systemSummaryInfo.UserProcessorTime - _systemSummaryInfo.UserProcessorTime +
                                         (systemSummaryInfo.KernelProcessorTime - _systemSummaryInfo.KernelProcessorTime) +
                                         (systemSummaryInfo.IdleProcessorTime - _systemSummaryInfo.IdleProcessorTime);

            double processProcessorTime = 0;

            // If either new process time is zero, the process time stays 0 and the usage becomes
            // 0.
            if (runtimeInfo.UserTime != 0 && runtimeInfo.KernelTime != 0)
            {
                processProcessorTime = runtimeInfo.UserTime - _runtimeInfo.UserTime +
                                       (runtimeInfo.KernelTime - _runtimeInfo.KernelTime);
            }

            // For example, a process delta of 20 against a system delta of 100 gives 0.2, which is
            // Low; Math.Min keeps the result at or below 1.
            _cpuUsagePercent = Math.Min(processProcessorTime / systemProcessorTime, 1);

            RaisePropertyChanged(nameof(CpuUsagePercent));
            RaisePropertyChanged(nameof(CpuUsageLevel));
        }
    }
}
