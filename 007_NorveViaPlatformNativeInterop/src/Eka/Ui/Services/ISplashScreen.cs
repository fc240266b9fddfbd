/*
 * Declares a disposable splash screen interface that shows the screen, sets a uint percent of
 * progress and closes it, each call returning a bool.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui.Services;

[Interface(Id = 3453618193u)]
public interface ISplashScreen : IUnknownInterface, IDisposable
{
    bool Show();

    bool SetProgress(uint percent);

    bool Close();
}
