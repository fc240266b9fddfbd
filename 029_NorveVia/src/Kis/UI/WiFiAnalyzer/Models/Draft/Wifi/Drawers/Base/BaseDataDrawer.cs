using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.Base
{
    /// <summary>
    /// A drawer of one data provider's data: each new data replaces the previous drawing; no data,
    /// or no frequency line yet, leaves the chart without it.
    /// </summary>
    public abstract class BaseDataDrawer<TData> : BaseDrawer where TData : class
    {
        private readonly DrawerDataProvider<TData> _dataProvider;

        protected BaseDataDrawer(CoordSpace coordSpace, IPresenter presenter, DrawerDataProvider<TData> dataProvider, Guid parentDrawerId)
            : base(coordSpace, presenter, parentDrawerId)
        {
            _dataProvider = Guard.EnsureArgumentIsNotNull(dataProvider);
            _dataProvider.DataChanged += OnDataChanged;
        }

        protected TData Data => _dataProvider.Data!;

        public override void Dispose()
        {
            _dataProvider.DataChanged -= OnDataChanged;
            RemoveElements();
        }

        private void OnDataChanged(object? sender, EventArgs e)
        {
            RemoveElements();
            if (_dataProvider.Data != null && FrequencyLine != null)
            {
                Draw();
            }
        }
    }
}
