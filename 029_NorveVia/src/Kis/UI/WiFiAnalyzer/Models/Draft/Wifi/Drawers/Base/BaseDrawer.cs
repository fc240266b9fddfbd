using System;
using System.Collections.Generic;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.Base
{
    /// <summary>
    /// A drawer keeps the ids of what it drew in Elements, so it can take its drawing off the
    /// presenter again. Positions come from the coordinate space; the frequency line is the one
    /// last set.
    /// </summary>
    public abstract class BaseDrawer : IDrawer
    {
        private readonly CoordSpace _coordSpace;

        protected BaseDrawer(CoordSpace coordSpace, IPresenter presenter, Guid parentDrawerId)
        {
            _coordSpace = Guard.EnsureArgumentIsNotNull(coordSpace);
            Presenter = Guard.EnsureArgumentIsNotNull(presenter);
            ParentDrawerId = parentDrawerId;
        }

        /// <summary>
        /// The chart this drawer draws for.
        /// </summary>
        protected Guid ParentDrawerId { get; }

        protected IPresenter Presenter { get; }

        protected IVisualizer Visualizer => Presenter.Visualizer;

        protected List<Guid> Elements { get; } = new List<Guid>();

        protected FrequencyLine FrequencyLine { get; private set; }

        public abstract void Draw();

        public abstract void Dispose();

        public void SetFrequencyLine(FrequencyLine frequencyLine)
        {
            FrequencyLine = Guard.EnsureArgumentIsNotNull(frequencyLine);
        }

        protected DraftCoord ToDraft(AccessPointCoord coord) => _coordSpace.ToDraft(coord);

        protected double ToDraftFrequency(double frequencyMHz) => _coordSpace.ToDraftFrequency(frequencyMHz);

        /// <summary>
        /// Takes everything this drawer drew off the presenter.
        /// </summary>
        protected void RemoveElements()
        {
            if (Elements.Count == 0)
                return;

            Presenter.Remove(Elements.ToArray());
            Elements.Clear();
        }
    }
}
