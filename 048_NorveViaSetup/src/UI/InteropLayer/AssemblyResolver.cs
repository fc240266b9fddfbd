/*
 * Answers AppDomain.AssemblyResolve requests by looking for a file named after the requested
 * assembly in a list of directories: first the one given to the constructor, then any added later.
 * Results are cached per requested full name, and a name that was not found is cached as null. Log
 * lines go to a static EarlyTracer, which buffers them until SetTracer supplies a sink and
 * flushes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace NorveVia.Setup.UI.InteropLayer
{
    internal class AssemblyResolver
    {
        static EarlyTracer Tracer = new EarlyTracer();

        readonly string[] _extensions = { ".dll", ".exe" };
        readonly List<string> _paths = new List<string>();
        readonly ConcurrentDictionary<string, Assembly> _assemblyCache = new ConcurrentDictionary<string, Assembly>();

        public AssemblyResolver(string path)
        {
            if (path == null)
                throw new ArgumentNullException("path");

            this._paths.Add(path);
        }

        public void AttachToDomain(AppDomain domain)
        {
            if (domain == null)
                throw new ArgumentNullException("domain");

            domain.AssemblyResolve += OnAssemblyResolve;
        }

        public void SetTracer(Action<TraceEventType, string> traceEvent)
        {
            Tracer.SetTracer(traceEvent);
            Tracer.FlushLogs();
        }

        public void SetAdditionalSearchDirectoryForRemoting(string searchDirectoryFullPath)
        {
            this._paths.Add(searchDirectoryFullPath);
        }

        /// <summary>
        /// GetOrAdd may run FindAssembly more than once for the same name when requests race, but
        /// it stores one result. A cached null is returned without searching again, even after
        /// another directory has been added.
        /// </summary>
        Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            return _assemblyCache.GetOrAdd(args.Name, FindAssembly);
        }

        Assembly FindAssembly(string name)
        {
            var targetName = new AssemblyName(name);
            Tracer.TraceInfo($"Resolving '{name}' started");

            var asm = _paths
                .Where(path => !string.IsNullOrWhiteSpace(path))
                .Select(path => _extensions
                    .Select(ext => Path.Combine(path, targetName.Name) + ext)
                    .Where(file => File.Exists(file))
                    .Select(file => new { Name = AssemblyName.GetAssemblyName(file), File = file })
                    .Where(candidate => this.IsAssemblyNamesEquals(targetName, candidate.Name))
                    .Select(candidate => Assembly.LoadFrom(candidate.File))
                 )
                .SelectMany(asms => asms)
                .FirstOrDefault();

            var result = asm != null ? asm.GetName().ToString() : "not found";
            Tracer.TraceInfo($"Resolving '{name}' result: {result}");
            return asm;
        }

        /// <summary>
        /// Never returns false: a mismatch throws, which ends the whole search and propagates out
        /// of the resolve handler. The public key token is checked only when the request carries a
        /// non-empty one, and the version only when the request has one. Culture is not compared.
        /// </summary>
        private bool IsAssemblyNamesEquals(AssemblyName requestedName, AssemblyName probingName)
        {
            if(requestedName.Name != probingName.Name)
            {
                throw new InvalidOperationException($"Assembly resolve failed for {requestedName.Name}. Invalid comparison {requestedName.Name} with {probingName.Name}");
            }

            byte[] requestedKey;
            if ((requestedKey = requestedName.GetPublicKeyToken()) != null && requestedKey.Length > 0 && !this.IsEquals(requestedKey, probingName.GetPublicKeyToken()))
            {
                throw new InvalidOperationException($"Assembly resolve failed for {requestedName.Name}. Invalid public key comparison");
            }

            if (requestedName.Version != null && requestedName.Version != probingName.Version)
            {
                throw new InvalidOperationException($"Assembly resolve failed for {requestedName.Name}. Invalid version comparison {requestedName.Version} with {probingName.Version}");
            }

            return true;
        }

        private bool IsEquals(byte[] array1, byte[] array2)
        {
            if (array1 == null || array2 == null || array1.Length != array2.Length)
            {
                return false;
            }

            for (int i = 0; i < array1.Length; i++)
            {
                if (array1[i] != array2[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
