/*
 * Contract for any object whose animation is begun through StartAnimation.
 */
namespace NorveVia.UI.Core.Visuals.Controls.Animation;

public interface IAnimation
{
    void StartAnimation();
}
