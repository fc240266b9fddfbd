using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Platform.Services.Tasks.Updater;

namespace NorveVia.Kis.UI.Updater.Services
{
    /// <summary>
    /// The state and release date of the anti-virus bases, read from the product's bases information
    /// provider. It reads them again whenever the updater task changes state (an update or a rollback
    /// is what changes the bases) and raises Changed when either differs.
    /// </summary>
    public sealed class BasesInfoProvider
    {
        public BasesInfoProvider(IBasesInfoProvider basesInfoProvider, UpdaterTask updaterTask)
        {
            _basesInfoProvider = Guard.EnsureArgumentIsNotNull(basesInfoProvider);
            _tracer = ComponentTracer.Get("Updater", this, false);

            Read();
            Guard.EnsureArgumentIsNotNull(updaterTask).StateChanged += OnUpdaterStateChanged;
        }

        public event EventHandler Changed = EmptyDelegate.For<EventHandler>();

        /// <summary>
        /// Uninitialized until the product has answered once.
        /// </summary>
        public BasesState BasesState { get; private set; } = BasesState.Uninitialized;

        /// <summary>
        /// DateTime.MinValue until the product has answered once.
        /// </summary>
        public DateTime DatabaseReleaseDate { get; private set; } = DateTime.MinValue;

        private void OnUpdaterStateChanged(object sender, EventArgs e)
        {
            if (Read())
            {
                Changed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns true when the state or the release date changed; a failed read keeps both.
        /// </summary>
        private bool Read()
        {
            lock (_lock)
            {
                var resultCode = _basesInfoProvider.GetBasesInfo(out var basesInfo);
                if (resultCode != ResultCode.sOk || basesInfo == null)
                {
                    _tracer.TraceError($"Failed to get bases info: {resultCode}");
                    return false;
                }

                var state = (BasesState)basesInfo.State;
                var releaseDate = basesInfo.ReleaseDate;
                if (state == BasesState && releaseDate == DatabaseReleaseDate)
                {
                    return false;
                }

                BasesState = state;
                DatabaseReleaseDate = releaseDate;
                _tracer.TraceInformation($"Bases state is {state}, release date {releaseDate}");
                return true;
            }
        }

        private readonly IBasesInfoProvider _basesInfoProvider;
        private readonly ComponentTracer _tracer;
        private readonly object _lock = new object();
    }
}
