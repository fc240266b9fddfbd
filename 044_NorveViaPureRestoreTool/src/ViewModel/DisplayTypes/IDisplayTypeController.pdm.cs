/*
 * Controller that exposes a type string and is notified when its display type is retrieved.
 */
using System;

namespace NorveVia.Pure.RestoreTool.ViewModel.DisplayTypes
{
  public interface IDisplayTypeController
  {
    string Type { get; }
    void OnDisplayTypeRetrieved();
  }
}
