/*
 * Maps a notification action id to the Action to run, and reports through an out flag whether it
 * is a web browser action.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;

namespace NorveVia.Kis.UI.NotificationCenter.Service.Interfaces
{
  public interface ICommandsProvider
  {
    Action GetAction(ActionId actionId, Notification notification, out bool isWebBrowserAction);
  }
}
