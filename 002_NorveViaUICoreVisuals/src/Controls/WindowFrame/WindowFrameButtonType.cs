namespace NorveVia.UI.Core.Visuals.Controls.WindowFrame;

public enum WindowFrameButtonType
{
    /// <summary>
    /// Explicit values; None is the zero default.
    /// </summary>
    None = 0,
    Close = 1,
    Help = 2,
    Minimize = 3,
    Maximize = 4,
    Drop = 5,
    Feedback = 6
}
