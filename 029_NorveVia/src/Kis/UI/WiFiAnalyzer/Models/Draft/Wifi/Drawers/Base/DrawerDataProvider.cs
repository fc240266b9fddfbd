using System;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.Base
{
    /// <summary>
    /// Holds the data a drawer draws. Setting Data raises DataChanged, on which the drawer redraws
    /// at once (on the setter's thread).
    /// </summary>
    public abstract class DrawerDataProvider<TData> where TData : class
    {
        private TData? _data;

        public event EventHandler? DataChanged;

        public TData? Data
        {
            get => _data;
            set
            {
                _data = value;
                DataChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
