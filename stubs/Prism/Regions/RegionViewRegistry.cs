// Stand-in for Prism's region view registry: written from this project's callers; the real library is not served here.
using System;
using System.Collections.Generic;
using System.Linq;
using CommonServiceLocator;

namespace Prism.Regions
{
    /// <summary>
    /// Views to put into a region, by region name, as soon as the region is created.
    /// </summary>
    public interface IRegionViewRegistry
    {
        void RegisterViewWithRegion(string regionName, Type viewType);

        IEnumerable<object> GetContents(string regionName);
    }

    public class RegionViewRegistry : IRegionViewRegistry
    {
        private readonly IServiceLocator _serviceLocator;
        private readonly List<KeyValuePair<string, Type>> _registrations = new List<KeyValuePair<string, Type>>();

        public RegionViewRegistry(IServiceLocator serviceLocator)
        {
            _serviceLocator = serviceLocator ?? throw new ArgumentNullException(nameof(serviceLocator));
        }

        public void RegisterViewWithRegion(string regionName, Type viewType)
        {
            _registrations.Add(new KeyValuePair<string, Type>(regionName, viewType));
        }

        /// <summary>
        /// New views built by the service locator, in registration order.
        /// </summary>
        public IEnumerable<object> GetContents(string regionName)
        {
            return _registrations.Where(r => r.Key == regionName).Select(r => _serviceLocator.GetInstance(r.Value)).ToList();
        }
    }
}
