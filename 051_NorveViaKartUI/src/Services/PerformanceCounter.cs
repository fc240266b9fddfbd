/*
 * Reports total processor usage from the Windows "Processor / % Processor Time / _Total" counter,
 * which is created and primed once in the constructor. If creation fails, the error is traced, the
 * counter stays null and every reading returns NaN. Disposing releases the counter and sets it to
 * null, so readings after that also return NaN.
 */
using System;
using System.Diagnostics;
using NorveVia.Kis.UI.Common.Services;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Services
{
    /// <inheritdoc />
    public sealed class PerformanceCounter : BaseLogic, IPerformanceCounter
    {
        private System.Diagnostics.PerformanceCounter? _totalCpuCounter;

        /// <inheritdoc />
        public double GetTotalCpuUsage()
        {
            if (_totalCpuCounter?.NextValue() is float value)
            {
                Tracer.TraceInformation($"Total CPU usage: {value:F2}%");

                return value;
            }

            return double.NaN;
        }

        /// <inheritdoc />
        public PerformanceCounter() : base("Performance") => InitCounter();

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            _totalCpuCounter?.Dispose();
            _totalCpuCounter = null;
        }

        private void InitCounter()
        {
            try
            {
                _totalCpuCounter = new System.Diagnostics.PerformanceCounter("Processor", "% Processor Time", "_Total");
                // A rate counter returns 0 on its first NextValue, so one sample is taken here and
                // the first real reading measures from this point.
                _totalCpuCounter.NextValue();
            }
            catch (Exception exception)
            {
                Tracer.TraceError($"Failed to create performance counter.{Environment.NewLine}{exception.Message}");
            }
        }
    }
}
