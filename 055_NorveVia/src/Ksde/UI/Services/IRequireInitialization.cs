/*
 * Contract for services initialized on request, exposing a flag and a completion event.
 */
using System;

namespace NorveVia.Ksde.UI.Services
{
  public interface IRequireInitialization
  {
    bool IsInitialized { get; }
    event Action Initialized;

    void TryInitialization();
  }
}
