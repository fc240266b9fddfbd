// Most files of this assembly use System, its collections and LINQ, and the scenario contracts
// without importing them: the assembly imports them once here.
global using System;
global using System.Collections.Generic;
global using System.Linq;
global using NorveVia.Kis.BL.Contracts;
// Kis and Draveza are two spellings of one product: the Kis-spelled steps derive from the scenario
// step bases that stand under the Draveza spelling.
global using NorveVia.Draveza.BL.Activation.Steps;
