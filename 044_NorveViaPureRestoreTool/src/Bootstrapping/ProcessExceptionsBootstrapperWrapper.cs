using System;
using System.Windows;
using NorveVia.Pure.RestoreTool.Common.Exceptions;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Pure.RestoreTool.Bootstrapping
{
  using Environment = System.Environment;

  /// <summary>
  /// It's very important to call InitHandlers() before any other code - so we have a chance to catch early at startup exceptions and handle them.
  /// </summary>
  public sealed class ProcessExceptionsBootstrapperWrapper : IBootstrapper
  {
    /// <summary>
    /// The wrapped bootstrapper runs only after the exception handlers and signature lists are
    /// installed.
    /// </summary>
    private readonly IBootstrapper _bootstrapper;

    public ProcessExceptionsBootstrapperWrapper(IBootstrapper bootstrapper)
    {
      this._bootstrapper = Guard.EnsureArgumentIsNotNull(bootstrapper);
    }

    public void Run()
    {
      try
      {
        ExceptionPolicy.InitHandlers();
        // Signatures are loaded right after the handlers, so the ignore lists apply to every
        // exception raised during bootstrapping.
        ExceptionPolicy.InitExceptionSignaturesConfig(new ExceptionSignaturesConfig());
        this._bootstrapper.Run();
      }
      catch (Exception e)
      {
        // Any bootstrapping failure is shown to the user, then the process is ended at once with
        // FailFast. No partial startup continues.
        MessageBox.Show(e.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Stop);
        Environment.FailFast("Terminate on bootstrapping exception", e);
      }
    }
  }
}
