/*
 * Visual kinds for the animation cube: positive, warning, danger, info, neutral.
 */
namespace NorveVia.UI.Core.Visuals.Controls.AnimationCube;

public enum AnimationCubeType
{
    Positive,
    Warning,
    Danger,
    Info,
    Neutral
}
