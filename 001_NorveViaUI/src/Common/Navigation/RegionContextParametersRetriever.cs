/*
 * Returns a map of named parameters; regionName defaults to null.
 */
using System.Collections.Generic;

namespace NorveVia.UI.Common.Navigation
{
    public delegate Dictionary<string, object> RegionContextParametersRetriever(string regionName = null);
}
