/*
 * Locates and loads the rebranding XML file and exposes its top-level sections as optional
 * elements. TryRead uses a path set earlier through SetRebrandingXmlFilePath and otherwise asks
 * the xml file localizer to resolve rebranding.xml. When no path is found or loading throws, it
 * logs and returns None instead of failing. The constructor is private and called only from
 * TryRead, so each instance wraps a root element that loaded successfully.
 */
using System;
using System.Xml.Linq;
using NorveVia.UI.Framework.Eka.Extensions;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Files;
using NorveVia.UI.Core.Log;


namespace NorveVia.UI.Core.Rebranding
{
  public sealed class RebrandingXmlConfiguration
  {
    public const string RebrandingXmlFileName = "rebranding.xml";

    /// <summary>
    /// Process-wide override for the file location. Once it is set, every later TryRead uses it and
    /// skips the localizer lookup.
    /// </summary>
    private static Option<string> _rebrandingXmlFilePath = Option<string>.None;

    private static readonly ComponentTracer Tracer = ComponentTracer.Get( CoreTraceComponents.Customization );

    private RebrandingXmlConfiguration( XElement rebrandingXml )
    {
      // Each section is optional: a missing child element yields None rather than failing the
      // load.
      ParametersSection = rebrandingXml.OptionalElement( "parameters" );
      SupportWindowSection = rebrandingXml.OptionalElement( "supportWindow" );
      ProductSpecificSettingsSection = rebrandingXml.OptionalElement( "productSpecificSettings" );
      ExcludedProductFeaturesSection = rebrandingXml.OptionalElement( "excludedFeatures" );
    }

    public Option<XElement> ParametersSection { get; private set; }

    public Option<XElement> SupportWindowSection { get; private set; }

    public Option<XElement> ProductSpecificSettingsSection { get; private set; }

    public Option<XElement> ExcludedProductFeaturesSection { get; private set; }

    public static void SetRebrandingXmlFilePath( string rebrandingXmlFilePath )
    {
      // The path is only stored here. A path that cannot be opened shows up later as a logged load
      // failure in TryRead.
      _rebrandingXmlFilePath = Option.Some( rebrandingXmlFilePath );
    }

    public static Option<RebrandingXmlConfiguration> TryRead()
    {
      Option<string> optionalRebrandingXmlFilePath = GetRebrandingXmlFilePath();

      if (!optionalRebrandingXmlFilePath.HasValue)
        return Option.None<RebrandingXmlConfiguration>();

      Tracer.TraceInformation( $"Parsing {optionalRebrandingXmlFilePath.Value}" );
      try
      {
        // Loads the whole file on every call, because nothing is cached between reads.
        var rebrandingXmlConfiguration = XElement.Load( optionalRebrandingXmlFilePath.Value );

        return Option.Some( new RebrandingXmlConfiguration( rebrandingXmlConfiguration) );

      }
      catch (Exception exception)
      {
        Tracer.TraceError( $"Failed to open {optionalRebrandingXmlFilePath.Value}: {exception}" );
        return Option.None<RebrandingXmlConfiguration>();
      }
    }

    private static Option<string> GetRebrandingXmlFilePath()
    {
      Option<string> optionalRebrandingXmlFilePath;
      if (_rebrandingXmlFilePath.HasValue)
      {
        Tracer.TraceInformation( $"Returning known rebranding xml file path: {_rebrandingXmlFilePath.Value}" );
        optionalRebrandingXmlFilePath = _rebrandingXmlFilePath;
      }
      else
      {
        Tracer.TraceInformation( "Loading rebranding configuration from rebranding.xml" );
        optionalRebrandingXmlFilePath = FindRebrandingXmlFilePath();
      }

      // Logs the chosen path, or the placeholder text when neither source produced one.
      Tracer.TraceInformation($"{RebrandingXmlFileName} file path: {optionalRebrandingXmlFilePath.UnwrapOrCreate(() => "<not set>")}");

      return optionalRebrandingXmlFilePath;
    }

    private static Option<string> FindRebrandingXmlFilePath()
    {
      if (LocalizationManager.GetLocalizer<IFileLocalizer>( "xml" ).TryGetUri(RebrandingXmlFileName, out Uri uri))
      {
        // LocalPath turns a file URI into a plain filesystem path that XElement.Load accepts.
        return Option.FromReference(uri.LocalPath);
      }
      return Option.None<string>();
    }
  }
}
