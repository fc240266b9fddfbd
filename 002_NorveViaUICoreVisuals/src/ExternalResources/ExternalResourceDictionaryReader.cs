/*
 * Loads a XAML resource dictionary from an external file on the UI thread and hands it out. The
 * constructor queues a read on the UI thread, and GetDictionary reads at once if that queued read
 * has not run yet. Whichever runs first does the load, and the other finds the field already set.
 * If the read fails, the field stays null, so the next GetDictionary call tries to load again.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Markup;
using System.Xml;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.Visuals.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.UI.Core.Visuals.ExternalResources
{
    public sealed class ExternalResourceDictionaryReader
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreVisualsTraceComponents.Customization);

        private readonly string? _externalDictionaryPath;
        private readonly string _scopeKey;

        /// <summary>
        /// Null until a read succeeds; both methods that touch it assert the UI thread first.
        /// </summary>
        private ResourceDictionary? _externalResourceDictionary;
        
        public ExternalResourceDictionaryReader(string? externalDictionaryPath, string scopeKey)
        {
            Guard.ArgumentIsNotNullOrEmpty(externalDictionaryPath);
            Guard.ArgumentIsNotNullOrEmpty(scopeKey);

            _externalDictionaryPath = externalDictionaryPath;
            _scopeKey = scopeKey;
            Executers.InUiAsync(ReadDictionary);
        }

        public ResourceDictionary? GetDictionary()
        {
            Guard.AssertIsUiThread();

            if (_externalResourceDictionary == null)
            {
                ReadDictionary();
            }

            return _externalResourceDictionary;
        }

        private void ReadDictionary()
        {
            Guard.AssertIsUiThread();
            
            // Skips the load when GetDictionary already ran it before this queued call.
            if (_externalResourceDictionary == null)
            {
                LocalizationPropertiesManager.CustomSkinsSwitch.DoAndDisableCustomSkinIfException(() =>
                {
                    using var xmlReader = XmlReader.Create(_externalDictionaryPath);
                    if (XamlReader.Load(xmlReader) is not ResourceDictionary resourceDictionary)
                        throw new InvalidOperationException($"External resource file '{_externalDictionaryPath}' doesn't contain resource dictionary");
                    
                    Tracer.TraceInformation($"External resource dictionary loaded successfully: Scope - '{_scopeKey}', ResourceCount - {resourceDictionary.Count}");
                    _externalResourceDictionary = resourceDictionary;
                });
            }
        }
    }
}
