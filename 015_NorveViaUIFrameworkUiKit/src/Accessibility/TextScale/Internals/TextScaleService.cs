using NorveVia.UI.Framework.WinRT;

namespace NorveVia.UI.Framework.UiKit.Accessibility.TextScale.Internals
{
    /// <summary>
    /// The text scale of the system's UI settings; tells of a change only when the scale differs.
    /// </summary>
    public sealed class TextScaleService : ITextScaleService
    {
        private readonly IWinRTUISettings _settings;
        private double _scaleFactor;

        public TextScaleService(IWinRTUISettings settings)
        {
            _settings = settings ?? throw new ArgumentNullException(nameof(settings));
            _scaleFactor = settings.TextScaleFactor;
            settings.TextScaleFactorChanged += OnTextScaleFactorChanged;
        }

        public double ScaleFactor => _scaleFactor;

        public event TextScaleChangedEventHandler ScaleFactorChanged;

        private void OnTextScaleFactorChanged(object sender, EventArgs e)
        {
            var scaleFactor = _settings.TextScaleFactor;
            if (scaleFactor.Equals(_scaleFactor))
            {
                return;
            }

            _scaleFactor = scaleFactor;
            ScaleFactorChanged?.Invoke(this, new TextScaleChangedEventArgs(scaleFactor));
        }
    }
}
