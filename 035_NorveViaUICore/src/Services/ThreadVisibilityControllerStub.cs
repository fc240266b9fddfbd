/*
 * Implements the thread visibility controller with methods that do nothing.
 */
namespace NorveVia.UI.Core.Services;

public sealed class ThreadVisibilityControllerStub : IThreadDriverVisibilityController
{
  public void SetThreadVisibilty() { }

  public void RemoveThreadVisibility() { }
}
