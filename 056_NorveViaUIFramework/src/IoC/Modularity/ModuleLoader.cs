/*
 * Finds IoC modules and applies their registration descriptors to one container. Modules come
 * either automatically, from assemblies carrying ModuleTypeAttribute (found by scanning at start
 * or by AppDomain.AssemblyLoad), or from explicit Load calls. A single static instance, replaced
 * by Initialize and cleared by Reset, holds the visited assembly names, the cached priorities and
 * the origin of each accepted registration key. Every module passes ValidateModule, where a key
 * from a higher priority overrides, a lower one is skipped and an equal one throws. Accepted
 * descriptors are then applied in ApplyOrder. All entry points and the load handler take one
 * static lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;

namespace NorveVia.UI.Framework.IoC.Modularity
{
    /// <summary>
    /// Loads library IoC <see cref="Module"/>.
    /// </summary>
    public sealed class ModuleLoader
    {
        #region Constants and Fields

        /// <summary>
        /// Zero sits below every pattern priority, which start at 1, so a module loaded with
        /// ModuleLoadPriority.Default loses any key that another source also declares.
        /// </summary>
        private const int DefaultPriority = 0;
        /// <summary>
        /// int.MaxValue is used both for explicit Load calls and for assemblies that match no
        /// priority pattern, so those two sources throw a conflict when they declare the same key.
        /// </summary>
        private const int HighestPriority = int.MaxValue;

        /// <summary>
        /// Static and shared by all entry points and the load handler. Monitor locks are reentrant,
        /// so an assembly load raised on the same thread while the lock is held (for example,
        /// during the startup scan) re-enters without blocking.
        /// </summary>
        private static readonly object _syncRoot = new object();
        private readonly IUnityContainer _container;
        private readonly ModuleLoaderOptions _options;

        private readonly System.Text.RegularExpressions.Regex[] _assemblyPriorityPatterns;
        private readonly System.Text.RegularExpressions.Regex[] _explicitlyLoadedPatterns;
        /// <summary>
        /// Cache for GetPriority, keyed case-insensitively; it is never cleared, because the
        /// patterns are fixed for the loader's lifetime.
        /// </summary>
        private readonly Dictionary<string, int> _resolvedPriorities = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Holds Module.AssemblyName values, compared ignoring case; LoadModule ignores any later
        /// module that reports a name already in this set.
        /// </summary>
        private readonly HashSet<string> _visitedAssemblies = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        private static readonly ComponentTracer _tracer = ComponentTracer.Get(ComponentTracers.Container);

        /// <summary>
        /// Registrations already applied to the container, with the assemblies which have applied them.
        /// </summary>
        private readonly Dictionary<RegistrationKey, RegistrationOrigin> _appliedRegistrations =
            new Dictionary<RegistrationKey, RegistrationOrigin>();

        /// <summary>
        /// The active loader, read and replaced only under _syncRoot.
        /// </summary>
        private static ModuleLoader _instance;

        /// <summary>
        /// Gets value indicating whether the container has been initialized.
        /// </summary>
        public static bool IsInitialized
        {
            get
            {
                lock (_syncRoot)
                {
                    return _instance != null;
                }
            }
        }

        #endregion

        #region Init\exit [static] methods

        /// <summary>
        /// Initialize <see cref="ModuleLoader"/> instance with default <see cref="ModuleLoaderOptions"/>.
        /// </summary>
        public static void Initialize(IUnityContainer container)
        {
            // The default options hold two priority patterns and no explicitly loaded patterns,
            // with subscription and scanning both on.
            Initialize(container, new ModuleLoaderOptions());
        }

        /// <summary>
        /// Initialize <see cref="ModuleLoader"/> instance.
        /// </summary>
        public static void Initialize(IUnityContainer container, ModuleLoaderOptions options)
        {
            Guard.ArgumentIsNotNull(container);
            Guard.ArgumentIsNotNull(options);

            lock (_syncRoot)
            {
                // The new loader is built before the old one is stopped, so an invalid pattern
                // makes the constructor throw while the previous loader keeps running.
                var loader = new ModuleLoader(container, options);
                // Stopping only detaches the old handler; the container keeps its registrations,
                // while the new loader starts with empty visited and applied sets, so its scan
                // applies modules of already loaded assemblies again.
                _instance?.Stop();

                _instance = loader;
                // Start runs inside the lock, so the initial scan finishes before another thread
                // can Load or handle an assembly load.
                _instance.Start();

                _tracer.TraceInformation($"{nameof(ModuleLoader)} initialized");
            }
        }

        /// <summary>
        /// Loads module into container.
        /// </summary>
        public static void Load(Module module)
        {
            // With Highest priority (int.MaxValue), an explicit module overrides every
            // pattern-ranked assembly but conflicts with an unmatched assembly that declares the
            // same key.
            Load(module, ModuleLoadPriority.Highest);
        }

        /// <summary>
        /// Loads module into container with specified load priority.
        /// </summary>
        public static void Load(Module module, ModuleLoadPriority priority)
        {
            Guard.ArgumentIsNotNull(module);

            lock (_syncRoot)
            {
                // Passing _instance through Guard.EnsureIsNotNull makes Load depend on a prior
                // Initialize.
                Guard.EnsureIsNotNull(_instance).LoadModule(module, priority);
            }
        }

        /// <summary>
        /// Instances has been resetted.
        /// </summary>
        public static void Reset()
        {
            lock (_syncRoot)
            {
                // Reset drops all loader state but leaves the container's registrations in place.
                _instance?.Stop();
                _instance = null;

                _tracer.TraceInformation($"{nameof(ModuleLoader)} reset to the non-initialized state");
            }
        }

        #endregion

        #region Ctor & init\exit methods [non-static]

        private ModuleLoader(IUnityContainer container, ModuleLoaderOptions options)
        {
            _container = container;
            _options = options;

            // Patterns are compiled once, and pattern order is kept because GetPriority derives a
            // priority from each pattern's index.
            _assemblyPriorityPatterns = options.AssemblyPriorities.GuardedNoDuplicates().Select(AsRegexPattern).ToArray();
            _explicitlyLoadedPatterns = options.ExplicitlyLoadedAssemblies.GuardedNoDuplicates().Select(AsRegexPattern).ToArray();
        }

        private void Start()
        {
            // Subscribing before the scan means that an assembly loaded during the scan is either
            // returned by GetAssemblies or raised to the handler. The handler waits for the lock
            // and then finds a module it has already seen in _visitedAssemblies.
            if (_options.SubscribeToAssemblyLoad)
            {
                AppDomain.CurrentDomain.AssemblyLoad += OnAssemblyLoad;
            }

            if (_options.ScanLoadedAssemblies)
            {
                AppDomain.CurrentDomain.GetAssemblies().ForEach(LoadModuleFromAssembly);
            }
        }

        private void Stop()
        {
            // Removing a handler that was never added does nothing, so Stop also works when
            // subscription was off.
            AppDomain.CurrentDomain.AssemblyLoad -= OnAssemblyLoad;
        }

        #endregion

        #region Member methods

        private void OnAssemblyLoad(object sender, AssemblyLoadEventArgs args)
        {
            lock (_syncRoot)
            {
                // The event fires on whichever thread loads the assembly; the lock serializes it
                // with Load, Initialize and Reset.
                LoadModuleFromAssembly(args.LoadedAssembly);
            }
        }

        private void LoadModuleFromAssembly(Assembly assembly)
        {
            string assemblyName = Guard.EnsureArgumentIsNotNullOrEmpty(assembly.GetName().Name);

            // the assembly is loaded → but the load is explicit?
            bool isExplicitlyLoaded = _explicitlyLoadedPatterns.None(pattern => pattern.IsMatch(assemblyName));
            // The flag is true only when no ExplicitlyLoadedAssemblies pattern matches, so this
            // branch handles assemblies that match one of those patterns; such assemblies reach
            // the container only through Load.
            if (!isExplicitlyLoaded)
            {
                // in that case the module will be loaded directly
                _tracer.TraceInformation($"Assembly '{assemblyName}' is skipped by the automatic load because it is loaded only explicitly");
                return;
            }

            // the assembly is loaded → is there a particular module?
            ModuleTypeAttribute attribute = assembly
                .GetCustomAttributes(typeof(ModuleTypeAttribute), false)
                .OfType<ModuleTypeAttribute>()
                .FirstOrDefault();
            // An assembly without the attribute has no module. Nothing is recorded or traced for
            // it.
            if (attribute == null)
            {
                // ok, the module does not exist
                return;
            }

            // Activator.CreateInstance needs a public parameterless constructor, and a type that
            // is not a Module gives null from the as-cast.
            var module = Activator.CreateInstance(attribute.ModuleType) as Module;
            if (module == null)
            {
                throw new InvalidOperationException($"Module type of assembly '{assemblyName}' does not implement {nameof(Module)}.");
            }

            // Modules found automatically take their priority from the assembly name patterns.
            LoadModule(module, ModuleLoadPriority.ByAssemblyName);
        }

        private void LoadModule(Module module, ModuleLoadPriority modulePriority)
        {
            string assemblyName = Guard.EnsureArgumentIsNotNullOrEmpty(module.AssemblyName);
            // The check uses the name that the module reports, not the scanned assembly's name,
            // and it also stops an explicit Load of a module that was already loaded
            // automatically.
            if (_visitedAssemblies.Contains(assemblyName))
            {
                return;
            }

            // A conflict throws here, before the name is marked visited and before anything is
            // applied, so a rejected module leaves the visited names, the applied origins and the
            // container unchanged, and it can be loaded again.
            IList<BaseRegistrationDescriptor> registrations = ValidateModule(module, modulePriority);

            _visitedAssemblies.Add(assemblyName);

            // Descriptors arrive sorted by ApplyOrder from Module.GetRegistrations, with skipped
            // ones removed, so types go first, then maps, then views.
            registrations.ForEach(registration => registration.ApplyTo(_container));

            if (registrations.Count > 0)
            {
                _tracer.TraceInformation($"Module of assembly '{assemblyName}' contributed {registrations.Count} registrations");
            }
        }

        /// <summary>
        /// IgnoreCase and CultureInvariant make matching independent of case and the current
        /// culture.
        /// </summary>
        private static System.Text.RegularExpressions.Regex AsRegexPattern(string pattern)
        {
            try
            {
                // Matching ignores case, for example "EVVIVO.UI.Framework" matches
                // ^evvivo.ui.framework$.
                return new System.Text.RegularExpressions.Regex(pattern,
                    RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.CultureInvariant);
            }
            catch (ArgumentException exc)
            {
                // The Regex constructor reports a bad pattern as ArgumentException, so it is
                // rethrown with the offending pattern in the message.
                throw new InvalidOperationException($"Pattern '{pattern}' is not a valid regular expression.",
                    exc);
            }
        }

        /// <summary>
        /// Worked example with the default options: an assembly matching the first pattern gets
        /// priority 1 and an unmatched assembly gets int.MaxValue. If both declare key K, the
        /// unmatched one wins in either load order: loaded later, it overrides, because 1 &lt;
        /// MaxValue; loaded earlier, the pattern-ranked one is skipped.
        /// </summary>
        private IList<BaseRegistrationDescriptor> ValidateModule(Module module, ModuleLoadPriority modulePriority)
        {
            string assemblyName = module.AssemblyName;
            BaseRegistrationDescriptor[] registrations = module.GetRegistrations();
            var acceptedOrigins = new Dictionary<RegistrationKey, RegistrationOrigin>();
            var validated = new List<BaseRegistrationDescriptor>();

            // Any ModuleLoadPriority other than Highest or Default, including ByAssemblyName, goes
            // through GetPriority.
            int priority = modulePriority switch
            {
                ModuleLoadPriority.Highest => HighestPriority,
                ModuleLoadPriority.Default => DefaultPriority,
                _ => GetPriority(assemblyName)
            };

            foreach (BaseRegistrationDescriptor registration in registrations)
            {
                RegistrationKey key = registration.Key;
                // Example: module A applied K at priority 1, and module B at MaxValue declares K
                // twice. The first K overrides A and is recorded at MaxValue, and the second then
                // matches that record at equal priority and throws the message for a duplicate
                // within one assembly.
                if (TryGetOrigin(acceptedOrigins, key, out RegistrationOrigin existing))
                {
                    // A skipped registration leaves the existing origin in place, so the winner
                    // keeps its priority for later comparisons.
                    if (priority < existing.Priority)
                    {
                        _tracer.TraceInformation($"Registration [{key}] from assembly '{assemblyName}' is skipped because assembly " +
                            $"'{existing.AssemblyName}' has already registered it with a higher priority");
                        continue;
                    }

                    // With equal priorities neither source can win, so loading stops with an
                    // exception instead of depending on load order.
                    if (priority == existing.Priority)
                    {
                        string errorMessage = MakeConflictMessage(key, assemblyName, existing);
                        _tracer.TraceInformation(errorMessage);

                        throw new InvalidOperationException(errorMessage);
                    }

                    _tracer.TraceInformation($"Registration [{key}] from assembly '{assemblyName}' overrides " +
                        $"the one made by assembly '{existing.AssemblyName}'");
                }

                validated.Add(registration);
                acceptedOrigins[key] = new RegistrationOrigin(assemblyName, priority);
            }

            // Origins are copied only after the whole loop succeeds, so a conflict throw never
            // leaves part of this module recorded.
            foreach (KeyValuePair<RegistrationKey, RegistrationOrigin> accepted in acceptedOrigins)
            {
                _appliedRegistrations[accepted.Key] = accepted.Value;
            }

            return validated;
        }

        /// <summary>
        /// Looks for the origin of a previously applied registration - in the modules loaded so far,
        /// and among the registrations of the module being validated right now.
        /// </summary>
        private bool TryGetOrigin(
            System.Collections.Generic.IDictionary<RegistrationKey, RegistrationOrigin> acceptedOrigins,
            RegistrationKey key,
            out RegistrationOrigin origin)
        {
            // The current module's entries are looked up first, so they shadow origins from
            // earlier modules for the same key.
            return acceptedOrigins.TryGetValue(key, out origin) ||
                _appliedRegistrations.TryGetValue(key, out origin);
        }

        private int GetPriority(string assemblyName)
        {
            // A cached result skips matching the patterns again.
            if (_resolvedPriorities.TryGetValue(assemblyName, out int resolvedPriority))
            {
                return resolvedPriority;
            }

            // An assembly matching no pattern keeps int.MaxValue. Only the first matching pattern
            // counts, giving its index plus one; with two patterns, the priorities are 1, 2 or
            // MaxValue.
            int priority = HighestPriority;
            foreach (System.Text.RegularExpressions.Regex assemblyPriorityPattern in _assemblyPriorityPatterns)
            {
                if (assemblyPriorityPattern.IsMatch(assemblyName))
                {
                    // Priorities start at 1, so they stay above DefaultPriority (0). With the
                    // default options, evvivo.ui.framework gets 1 and evvivo.ui.framework.uikit gets 2.
                    priority = Array.IndexOf(_assemblyPriorityPatterns, assemblyPriorityPattern) + 1;
                    _tracer.TraceInformation($"Assembly '{assemblyName}' matched priority pattern '{priority}' and got priority {priority}");
                    break;
                }
            }

            // The "none matched" message is written only when patterns exist, because with no
            // patterns every assembly is unmatched.
            if (priority == HighestPriority && _assemblyPriorityPatterns.Length > 0)
            {
                _tracer.TraceInformation($"Assembly '{assemblyName}' matched none of the priority patterns and got the highest priority");
            }

            _resolvedPriorities[assemblyName] = priority;
            return priority;
        }

        private static string MakeConflictMessage(RegistrationKey key, string assemblyName, RegistrationOrigin origin)
        {
            // The same name on both sides means one module declared the key twice, so it gets its
            // own message; names are compared ignoring case, as elsewhere in the loader.
            if (string.Equals(origin.AssemblyName, assemblyName, StringComparison.OrdinalIgnoreCase))
            {
                return $"Assembly '{assemblyName}' declares registration [{key}] more than once. " +
                    $"Remove the duplicating registration.";
            }

            return $"Assembly '{assemblyName}' tries to add registration [{key}] that has already been added by " +
                $"assembly '{origin.AssemblyName}' with the same priority";
        }

        #endregion

        /// <summary>
        /// Records which assembly's registration won a key and with which priority; values are
        /// stored in _appliedRegistrations and in each validation's local map.
        /// </summary>
        private readonly struct RegistrationOrigin
        {
            public RegistrationOrigin(string assemblyName, int priority)
            {
                AssemblyName = assemblyName;
                Priority = priority;
            }

            public string AssemblyName { get; }
            public int Priority { get; }
        }
    }

    /// <summary>
    /// Обозначает, что модуль полностью готов к загрузке и его можно загружать автоматически.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public sealed class ModuleTypeAttribute : Attribute
    {
        /// <summary>
        /// LoadModuleFromAssembly reads only the first of these attributes on an assembly and
        /// instantiates ModuleType as a Module.
        /// </summary>
        public ModuleTypeAttribute(Type moduleType)
        {
            ModuleType = moduleType;
        }
        public Type ModuleType { get; }
    }
}
