// Most files of this assembly use System, its collections and LINQ, and the scenario contracts
// without importing them: the assembly imports them once here.
global using System;
global using System.Collections.Generic;
global using System.Linq;
global using NorveVia.Kis.BL.Contracts;
// The argument guards, which the steps use as they use System.
global using NorveVia.UI.Framework.Guards;
// The steps of the other namespaces derive from the scenario step bases of Activation.Steps.
global using NorveVia.Kis.BL.Activation.Steps;
// The steps' shared helpers (Utils, ContextBoundStep) and the hybrid licensing contracts (its states
// and activation-string sources), which the steps name as they name the scenario contracts.
global using NorveVia.Kis.BL.Common;
global using NorveVia.Kis.BL.Contracts.HybridLicensing;
