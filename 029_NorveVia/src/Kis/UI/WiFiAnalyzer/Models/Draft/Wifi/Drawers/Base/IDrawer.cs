/*
 * Disposable drawer that renders on Draw and receives a FrequencyLine through SetFrequencyLine.
 */
using System;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.Base {
    public interface IDrawer : IDisposable {
        void Draw();
        void SetFrequencyLine(FrequencyLine frequencyLine);
    }
}
