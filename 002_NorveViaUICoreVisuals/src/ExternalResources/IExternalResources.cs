/*
 * Contract for a dictionary of resources that also exposes InitializeComponent for loading.
 */
using System.Collections;
using System.Collections.Generic;

namespace NorveVia.UI.Core.Visuals.ExternalResources
{
    public interface IExternalResources : IDictionary
    {
        void InitializeComponent();
    }
}
