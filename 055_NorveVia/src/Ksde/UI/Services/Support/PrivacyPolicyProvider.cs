/*
 * Reads the privacy policy text from the file path given by the deployment info provider, and
 * returns an empty string when the file is missing or cannot be read.
 */
using NorveVia.Ksde.UI.Services.Environment;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using System;
using System.IO;

namespace NorveVia.Ksde.UI.Services.Support
{
  public sealed class PrivacyPolicyProvider
  {
    public PrivacyPolicyProvider(
      DeploymentInfoProvider deploymentInfoProvider
      )
    {
      Guard.ArgumentIsNotNull(deploymentInfoProvider, null, nameof(deploymentInfoProvider));

      _deploymentInfoProvider = deploymentInfoProvider;
    }

    public string ReadPrivacyPolicy()
    {
      try
      {
        var filename = _deploymentInfoProvider.RdpFilePath;
        // A missing file is turned into an exception so it takes the same path as read errors:
        // handed to the exception policy and answered with an empty string.
        if (!File.Exists(filename))
        {
          throw new FileNotFoundException(filename);
        }

        return File.ReadAllText(filename);
      }
      catch(Exception ex)
      {
        ExceptionPolicy.ProcessExceptionInService(ex, null);
        return string.Empty;
      }
    }

    private readonly DeploymentInfoProvider _deploymentInfoProvider;
  }
}
