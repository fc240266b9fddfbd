/*
 * Turns a square boolean module matrix into a frozen StreamGeometry in matrix units. It merges
 * each horizontal run of true cells within a row into a single rectangle one unit high. Render
 * scans each row left to right and tracks where the open run started. It passes each finished run
 * to DrawRectGeometry, which adds one closed, filled figure. A null matrix gives null instead of a
 * geometry.
 */
using System.Windows;
using System.Windows.Media;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Visuals.Services
{
    /// <summary>
    /// Определяет формат QR-кода и отрисовывает его в переданный контекст
    /// </summary>
    public static class QrCodeRenderer
    {
        /// <summary>
        /// Метод, определяюший формат QR кода и отрисовывающий его 
        /// </summary>
        /// <param name="matrix">boolean матрица, несущая информацию о формате QR кода</param>
        public static StreamGeometry Render(bool[,] matrix)
        {
            if (matrix == null)
            {
                Trace.TraceInformation("Bypassing QR-code rendering since matrix is not set");
                return null;
            }

            var rows = matrix.GetLength(0);
            var columns = matrix.GetLength(1);
            Guard.Assert(rows == columns, $"Can't render {rows}x{columns} matrix since only square matrices are supported");

            Trace.TraceInformation($"Start rendering QR-code for {rows}x{columns} matrix");

            var geometry = new StreamGeometry { FillRule = FillRule.EvenOdd };

            using (var context = geometry.Open())
            {
                // Holds the start column of the open run of true cells, or null when no run is
                // open. Runs are always closed at the end of a row, so a run never spans two rows.
                int? rectStartX = null;
                
                for (var i = 0; i < rows; i++)
                {
                    for (var j = 0; j < columns; j++)
                    {
                        if (matrix[i, j])
                        {
                            if (rectStartX == null)
                            {
                                rectStartX = j;
                            }

                            // A run that reaches the last column ends here, and its width includes
                            // the current cell. For example, with 5 columns and true cells at 3
                            // and 4 in row 2, the rectangle is X=3, Y=2, Width=2.
                            if (j == columns - 1)
                            {
                                DrawRectGeometry(context, new Int32Rect(rectStartX.Value, i, j - rectStartX.Value + 1, 1));
                                rectStartX = null;
                            }
                        }
                        else
                        {  
                            if (!matrix[i, j] && rectStartX != null)
                            {
                                // The false cell ends the run, so it is not counted in the width.
                                // For example, true at 1 and 2 and false at 3 gives X=1, Width=2.
                                DrawRectGeometry(context, new Int32Rect(rectStartX.Value, i, j - rectStartX.Value, 1));
                                rectStartX = null;                            
                            }
                        }
                    }
                }
            }

            // Freezing makes the geometry read-only, so other threads can use it.
            geometry.Freeze();
            Trace.TraceInformation("Finish rendering QR-code");

            return geometry;
        }

        /// <summary>
        /// Отрисовывает прямоугольник в переданный контекст
        /// </summary>       
        private static void DrawRectGeometry(StreamGeometryContext context, Int32Rect rect)
        {
            if (rect.IsEmpty)
            {
                return;
            }

            // Three LineTo calls are enough because the figure is closed, which draws the fourth
            // edge back to the start. The lines are unstroked, so only the fill is drawn.
            context.BeginFigure(new Point(rect.X, rect.Y), true, true);
            context.LineTo(new Point(rect.X, rect.Y + rect.Height), false, false);
            context.LineTo(new Point(rect.X + rect.Width, rect.Y + rect.Height), false, false);
            context.LineTo(new Point(rect.X + rect.Width, rect.Y), false, false);
        }

        /// <summary>
        /// Компонент трассировки
        /// </summary>
        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.Controls);
    }
}
