/*
 * Sets or removes thread visibility; both calls take no arguments and return nothing.
 */
namespace NorveVia.UI.Core.Services;

public interface IThreadDriverVisibilityController
{
    public void SetThreadVisibilty();

    public void RemoveThreadVisibility();
}
