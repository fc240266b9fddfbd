/*
 * Declares a disposable interface for exiting or restarting the GUI and client, connecting a
 * remote host and handling a remoting failure. Every call returns a bool success flag, and only
 * RestartGui takes an argument list.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui.Services;

[Interface(Id = 3904051706u)]
public interface IProductController : IUnknownInterface, IDisposable
{
    bool ExitApplication();

    bool RestartGui(IList<string> arguments);

    bool SilentlyRestartGui();

    bool ExitClient();

    bool ConnectRemoteHost(bool useLastConnectionCreds, bool isServiceStopped);

    bool RestartGuiAsAdmin();

    bool ProcessRemotingFailure();
}
