/*
 * Disposable drawing surface with a size. Remove takes the Guid ids that IVisualizer draw calls
 * return. It also exposes the surface's visualizer, interaction and mouse-position provider.
 */
using System;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft {
    public interface IPresenter : IDisposable {
        double Width { get; }
        double Height { get; }
        
        void Clear();
        void Remove(IEnumerable<Guid> primitiveIds);
        IVisualizer Visualizer { get; }
        IInteraction Interaction { get; }
        IMousePositionProvider MousePositionProvider { get; }
    }
}
