/*
 * Holds rebranding settings shared by product-specific subclasses and fills them from the
 * rebranding XML. A subclass calls TryReadAndParse, which gets a configuration from
 * RebrandingXmlConfiguration.TryRead and runs Parse only when one was found. Parse runs inside a
 * try block, so a malformed file is logged instead of thrown. Parse turns the parameters section
 * into a key/value dictionary for the subclass's ParseParametersSectionValue and appends
 * support-window links. An override of Parse can handle further sections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using NorveVia.UI.Framework.Eka.Extensions;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Core.Log;


namespace NorveVia.UI.Core.Rebranding
{
  public abstract class RebrandingParametersBase : ICoreRebrandingParameters
  {
    protected static readonly ComponentTracer Tracer = ComponentTracer.Get( CoreTraceComponents.Customization );

    protected RebrandingParametersBase()
    {
      // Starts empty so ParseSupportWindowSection can concatenate onto it, and readers never see
      // null when no file or section exists.
      SupportWindowLinks = Enumerable.Empty<SupportLinkInfo>();
    }

    public IEnumerable<SupportLinkInfo> SupportWindowLinks
    {
      get;
      protected set;
    }

    public bool DisableUiThemeModeSwitch
    {
      get;
      protected set;
    }

    public bool ShouldHideBuyButton
    {
      get;
      protected set;
    }

    protected abstract void ParseParametersSectionValue( IDictionary<string, string> parameters );

    protected void TryReadAndParse()
    {
      RebrandingXmlConfiguration
        .TryRead()
        .Do( TryParse );
    }

    protected virtual void Parse( RebrandingXmlConfiguration rebrandingXmlConfiguration )
    {
      rebrandingXmlConfiguration.ParametersSection
        .Do( ParseCommonParametersSection );

      rebrandingXmlConfiguration.SupportWindowSection
        .Do( ParseSupportWindowSection );
    }

    protected void ParseSupportWindowSection( XElement supportWindowSection )
    {
      // Appends rather than replaces, so links parsed earlier are kept. Enumerable.Concat is
      // deferred, so the combined sequence is evaluated again on each enumeration.
      SupportWindowLinks = Enumerable.Concat(
        SupportWindowLinks,
        RebrandingXmlCoreParser.ParseCommonSupportWindowSection( supportWindowSection ) );
    }

    private void TryParse( RebrandingXmlConfiguration rebrandingXmlConfiguration )
    {
      try
      {
        Parse( rebrandingXmlConfiguration );
      }
      catch (Exception e)
      {
        // An exception from Parse or an override stops parsing at that point, and settings
        // assigned before it keep their values.
        Tracer.TraceError($"Parse rebranding configuration error: {e}");
      }
    }

    private void ParseCommonParametersSection( XElement parametersSection )
    {
      var parameters = RebrandingXmlCoreParser.ParseCommonParametersSection( parametersSection);
      ParseParametersSectionValue( parameters );
    }
  }
}
