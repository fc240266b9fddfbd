namespace NorveVia.UI.Framework.UiKit.Controls
{
    /// <summary>
    /// A layout of a flow grid: from the width <see cref="FromWidth"/> on, the grid lays its items out in
    /// <see cref="ColumnCount"/> columns.
    /// </summary>
    public sealed class FlowGridStrategy
    {
        public double FromWidth { get; set; }

        public int ColumnCount { get; set; }
    }
}
