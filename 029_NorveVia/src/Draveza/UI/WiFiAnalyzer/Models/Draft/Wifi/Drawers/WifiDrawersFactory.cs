using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.AccessPoint;
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.Base;
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.HowToUseSignalStreight;
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.MouseCursor;
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.TextAlignmentChecker;
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.XAxis;
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.YAxis;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.Components;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers
{
    /// <summary>
    /// Фабрика создания декораторов
    /// </summary>
    public sealed class WifiDrawersFactory
    {
        private readonly CoordSpace _coordSpace;
        private readonly IPresenter _presenter;
        private readonly Guid _parentDrawerId;

        /// <param name="coordSpace">Пространство координат</param>
        /// <param name="presenter">Нутро графика</param>
        /// <param name="parentDrawerId">Идентификатор основного декоратора</param>
        public WifiDrawersFactory(CoordSpace coordSpace, IPresenter presenter, Guid parentDrawerId)
        {
            _coordSpace = Guard.EnsureArgumentIsNotNull(coordSpace);
            _presenter = Guard.EnsureArgumentIsNotNull(presenter);
            _parentDrawerId = parentDrawerId;
        }

        /// <summary>
        /// Создает декоратор для отрисовки иксов
        /// </summary>
        /// <param name="dataProvider">Поставщик данных для отрисовки по оси</param>
        /// <param name="settings">Настройки вида иксов</param>
        public IDrawer GetXAxisDrawer(XAxisDrawerDataProvider dataProvider, XAxisDrawerSettings settings)
            => new XAxisDrawer(_coordSpace, _presenter, dataProvider, settings, _parentDrawerId);

        /// <summary>
        /// Создает декоратор для отрисовки игреков
        /// </summary>
        /// <param name="dataProvider">Поставщик данных для отрисовки по оси</param>
        /// <param name="settings">Настройки вида игреков</param>
        public IDrawer GetYAxisDrawer(YAxisDrawerDataProvider dataProvider, YAxisDrawerSettings settings)
            => new YAxisDrawer(_coordSpace, _presenter, dataProvider, settings, _parentDrawerId);

        /// <summary>
        /// Создает декоратор для отрисовки элементов приложения
        /// </summary>
        /// <param name="dataProvider">Поставщик данных для отрисовки по оси</param>
        /// <param name="settings">Настройки вида иксов и игреков</param>
        public IDrawer GetHowToUseSignalStreightDrawer(HowToUseSignalStreightDrawerDataProvider dataProvider, HowToUseSignalStreightDrawerSettings settings)
            => new HowToUseSignalStreightDrawer(_coordSpace, _presenter, dataProvider, settings, _parentDrawerId);

        /// <summary>
        /// Создает декоратор для отрисовки графиков
        /// </summary>
        /// <param name="dataProvider">Поставщик данных для отрисовки по оси</param>
        /// <param name="settings">Настройки вида иксов</param>
        public IDrawer GetAccessPointDrawer(AccessPointDrawerDataProvider dataProvider, AccessPointDrawerSettings settings)
            => new AccessPointDrawer(_coordSpace, _presenter, dataProvider, settings, _parentDrawerId);

        /// <summary>
        /// Создает декоратор для отрисовки мыши
        /// </summary>
        /// <param name="mouseCursorDrawerDataProvider">Поставщик данных для отрисовки мыши</param>
        /// <param name="settings">Настройки вида мыши</param>
        public IDrawer GetMouseCursorDrawer(MouseCursorDrawerDataProvider mouseCursorDrawerDataProvider, MouseCursorDrawerSettings settings)
            => new MouseCursorDrawer(_coordSpace, _presenter, mouseCursorDrawerDataProvider, settings, _parentDrawerId);

        /// <summary>
        /// DEBUG только для отладки выравнивания текста
        /// Декоратор для отрисовки точек выравнивания текста
        /// </summary>
        public IDrawer GetTextAlignmentCheckerDrawer()
            => new TextAlignmentCheckerDrawer(_coordSpace, _presenter, _parentDrawerId);

        /// <summary>
        /// Returns the first data provider in the collection whose type is TDataProvider, paired
        /// with a new drawer. Any later providers of the same type are ignored. If the settings are
        /// null or no provider matches, it returns (null, null). The settings func is called once,
        /// before the search.
        /// </summary>
        internal (TDataProvider?, IDrawer?) GetDrawer<TDataProvider>(ObservableCollection<IBaseComponent> drawers, Func<DependencyObject> settingsFunc)
            where TDataProvider : class
        {
            var settings = settingsFunc();
            if (settings != null)
            {
                foreach (var drawer in drawers)
                {
                    if (drawer.DataProvider is TDataProvider dataProvider)
                    {
                        // The drawer's type is chosen from the runtime type of the provider, not
                        // from TDataProvider.
                        return (dataProvider, MakeDrawer(dataProvider, settings));
                    }
                }
            }
            return default;
        }

        /// <summary>
        /// The settings are cast with "as", so settings of the wrong type reach the drawer
        /// constructor as null instead of throwing here.
        /// </summary>
        private IDrawer MakeDrawer<T>(T dataProvider, DependencyObject settings)
            => dataProvider switch
            {
                AccessPointDrawerDataProvider d => GetAccessPointDrawer(d, settings as AccessPointDrawerSettings),
                MouseCursorDrawerDataProvider d => GetMouseCursorDrawer(d, settings as MouseCursorDrawerSettings),
                XAxisDrawerDataProvider d => GetXAxisDrawer(d, settings as XAxisDrawerSettings),
                YAxisDrawerDataProvider d => GetYAxisDrawer(d, settings as YAxisDrawerSettings),
                HowToUseSignalStreightDrawerDataProvider d => GetHowToUseSignalStreightDrawer(d, settings as HowToUseSignalStreightDrawerSettings),
                _ => throw new UnexpectedValueException(dataProvider),
            };
    }
}
