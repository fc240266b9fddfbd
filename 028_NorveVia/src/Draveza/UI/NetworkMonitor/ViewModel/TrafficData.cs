/*
 * One bucket of traffic data: bytes received and bytes sent between DateFrom and DateTo. Every
 * setter stores the value and raises PropertyChanged under that property's name, even when the
 * value is unchanged. TrafficChart reads IncomingBytes and OutcomingBytes only when its collection
 * is assigned, so editing them later does not rescale the chart.
 */
using System;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.NetworkMonitor.ViewModel
{
    public class TrafficData : BaseViewModel
    {
        private ulong _incomingBytes;
        private ulong _outcomingBytes;
        private DateTime _dateFrom;
        private DateTime _dateTo;

        public ulong IncomingBytes
        {
            get
            {
                return _incomingBytes;
            }
            set
            {
                _incomingBytes = value;
                RaisePropertyChanged(nameof(IncomingBytes));
            }
        }

        public ulong OutcomingBytes
        {
            get
            {
                return _outcomingBytes;
            }
            set
            {
                _outcomingBytes = value;
                RaisePropertyChanged(nameof(OutcomingBytes));
            }
        }

        public DateTime DateFrom
        {
            get
            {
                return _dateFrom;
            }
            set
            {
                _dateFrom = value;
                RaisePropertyChanged(nameof(DateFrom));
            }
        }

        public DateTime DateTo
        {
            get
            {
                return _dateTo;
            }
            set
            {
                _dateTo = value;
                RaisePropertyChanged(nameof(DateTo));
            }
        }
    }
}
