/*
 * Wraps the ContentControl that displays a region's active view. SetHost must be called before
 * SetHostView, WhenLoaded or WhenUnloaded, because each of them throws through the guard while no
 * host is set.
 */
using System;
using System.Windows.Controls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.UI.Framework.UiKit.Navigation
{
    public sealed class RegionHost
    {
        internal RegionHost() { }

        internal void SetHost(ContentControl hostControl) => _host = Guard.EnsureArgumentIsNotNull(hostControl);

        internal void SetHostView(RegionView regionView)
        {
            Guard.IsNotNull(_host, message: "RegionHost is not initialized");
            // A null region view clears the displayed content.
            _host.Content = regionView?.View;
        }

        public bool IsInitialized => _host is not null;


        /// <summary>
        /// Also false before SetHost is called, not only while the control is unloaded.
        /// </summary>
        public bool IsLoaded => _host is not null && _host.IsLoaded;

        public void WhenLoaded(Action action)
        {
            Guard.IsNotNull(_host, message: "RegionHost is not initialized");
            _host.WhenLoaded(action);
        }

        public void WhenUnloaded(Action action)
        {
            Guard.IsNotNull(_host, message: "RegionHost is not initialized");
            _host.WhenUnloaded(action);
        }


        #region private types

        private ContentControl _host;

        #endregion
    }
}
