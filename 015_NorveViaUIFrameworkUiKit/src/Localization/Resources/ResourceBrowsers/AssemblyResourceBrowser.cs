using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.IO.Packaging;
using System.Reflection;
using System.Resources;

namespace NorveVia.UI.Framework.UiKit.Localization.Resources.ResourceBrowsers
{
    /// <summary>
    /// The WPF resources (the "g.resources" of each loaded assembly) under a folder. Assemblies
    /// named in the priority list come first, in its order; the others follow. A resource's
    /// absolute address is its pack URI.
    /// </summary>
    public sealed class AssemblyResourceBrowser : ResourceBrowserBase
    {
        private readonly string _folder;
        private readonly IList<string> _assembliesPriority;
        private readonly Dictionary<ResourceUri, (Assembly Assembly, string Key)> _owners = new Dictionary<ResourceUri, (Assembly, string)>();

        public AssemblyResourceBrowser(string folder, bool isInternal, IEnumerable<string> assembliesPriority) : base(isInternal)
        {
            _folder = NormalizeRelativePath(folder ?? string.Empty);
            _assembliesPriority = (assembliesPriority ?? Enumerable.Empty<string>()).ToList();
        }

        protected override IEnumerable<ResourceUri> ScanResources()
        {
            // Touching the helper registers the pack scheme, so pack URIs can be built.
            _ = PackUriHelper.UriSchemePack;
            lock (_owners)
            {
                _owners.Clear();
                var result = new List<ResourceUri>();
                foreach (var assembly in GetAssemblies())
                {
                    var name = assembly.GetName().Name;
                    using var stream = assembly.GetManifestResourceStream(name + ".g.resources");
                    if (stream == null)
                    {
                        continue;
                    }

                    using var reader = new ResourceReader(stream);
                    var enumerator = reader.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        var key = enumerator.Key as string;
                        if (key == null || !key.StartsWith(_folder, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        var resource = new ResourceUri(
                            new Uri($"pack://application:,,,/{name};component/{key}"),
                            new Uri(NormalizeRelativePath(key.Substring(_folder.Length)), UriKind.Relative));
                        _owners[resource] = (assembly, key);
                        result.Add(resource);
                    }
                }

                return result;
            }
        }

        public override Stream OpenResource(ResourceUri resource)
        {
            (Assembly Assembly, string Key) owner;
            lock (_owners)
            {
                if (!_owners.TryGetValue(resource, out owner))
                {
                    throw new FileNotFoundException($"No assembly resource '{resource}'");
                }
            }

            using var stream = owner.Assembly.GetManifestResourceStream(owner.Assembly.GetName().Name + ".g.resources");
            using var set = new ResourceSet(stream);
            var value = set.GetObject(owner.Key, true) as Stream ?? throw new FileNotFoundException($"No assembly resource '{resource}'");
            var copy = new MemoryStream();
            value.CopyTo(copy);
            copy.Position = 0;
            return copy;
        }

        private IEnumerable<Assembly> GetAssemblies()
        {
            var loaded = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).ToList();
            var prioritized = _assembliesPriority
                .Select(name => loaded.FirstOrDefault(a => string.Equals(a.GetName().Name, name, StringComparison.OrdinalIgnoreCase)))
                .Where(a => a != null)
                .ToList();
            return prioritized.Concat(loaded.Except(prioritized));
        }
    }
}
