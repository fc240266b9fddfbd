/*
 * Runs a test access check and returns the web control rules that were applied.
 */
using System.Collections.Generic;

namespace NorveVia.Kes.UI.WebControl.Service
{
    public interface IWebControlTestAccess
    {
        IEnumerable<TestAccessAppliedRule> Test(TestAccessInput input);
    }
}
