/*
 * Stages of the cube animation: Initial, Entering and Loop; Initial is default.
 */
namespace NorveVia.UI.Core.Visuals.Controls.AnimationCube;

public enum AnimationCubeStage
{
    Initial,
    Entering,
    Loop
}
