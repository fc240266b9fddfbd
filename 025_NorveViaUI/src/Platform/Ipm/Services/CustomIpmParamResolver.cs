using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace NorveVia.UI.Platform.Ipm.Services
{
    /// <summary>
    /// a class that adds user-defined ipm parameters to the resolver
    /// </summary>
    public sealed class CustomIpmParamResolver : IIpmParamResolver, IStringParamResolver
    {
        /// <summary>
        /// Keys are stored lower-case so lookups ignore case.
        /// </summary>
        private Dictionary<string, Func<string>> _customResolveFunctions = new Dictionary<string, Func<string>>();
        private IIpmParamResolver _ipmParamResolverService;

        /// <summary>
        /// initializes a new instance of the class <see cref="CustomIpmParamResolver" /> class
        /// </summary>
        public CustomIpmParamResolver(IIpmParamResolver ipmParamResolverService)
        {
            Guard.ArgumentIsNotNull(ipmParamResolverService, nameof(ipmParamResolverService));
            _ipmParamResolverService = ipmParamResolverService;
        }

        /// <summary>
        /// method to add new user defined parameter to the resolver
        /// </summary>
        /// <param name="name">name of the parameter to subscribe</param>
        /// <param name="resolveFunc">function to resolve the parameter</param>
        public void AddCustomResolveForParameter(string name, Func<string> resolveFunc)
        {
            // A duplicate name, differing only in case included, throws inside Add and is only
            // traced; the first function stays. A null name throws before Add and is traced too.
            try { _customResolveFunctions.Add(name.ToLowerInvariant(), resolveFunc); }
            catch (Exception ex) { Trace.TraceError("Can't add custom resolve function - " + ex.Message); }
        }

        /// <summary>
        /// resolve non standard parameter
        /// </summary>
        /// <param name="paramName">param name</param>
        /// <returns>parameter value</returns>
        public object Resolve(string paramName)
        {
            try
            {
                // Custom functions take precedence over the wrapped resolver for the same name;
                // the name is passed to the wrapped resolver unchanged.
                return _customResolveFunctions.ContainsKey(paramName.ToLowerInvariant()) ?
                _customResolveFunctions[paramName.ToLowerInvariant()]() :
                    _ipmParamResolverService.Resolve(paramName);
            }
            catch (Exception ex) { Trace.TraceError("Can't resolve parameter " + paramName + " from custom resolver - " + ex.Message); }

            return string.Empty;
        }
    }
}
