using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Core.Extensions;
using Xunit;

namespace NorveVia.Tests.Core
{
    public class DictionaryExtensionsTests
    {
        [Fact]
        public void StructuralSimmetricDiff_ReportsAddedUpdatedAndDeletedKeysOnly()
        {
            var old = new Dictionary<string, int> { ["same"] = 1, ["changed"] = 2, ["gone"] = 3 };
            var @new = new Dictionary<string, int> { ["same"] = 1, ["changed"] = 5, ["added"] = 4 };

            var diff = old.StructuralSimmetricDiff(@new).ToDictionary(item => item.Key, item => item.Action);

            Assert.Equal(3, diff.Count);
            Assert.Equal(DiffAction.Updated, diff["changed"]);
            Assert.Equal(DiffAction.Deleted, diff["gone"]);
            Assert.Equal(DiffAction.Added, diff["added"]);
        }

        [Fact]
        public void ExtractEnumValue_ParsesIgnoringCaseAndFallsBackWhenMissingOrInvalid()
        {
            var parameters = new Dictionary<string, string> { ["mode"] = "deleted", ["bad"] = "nope" };

            Assert.Equal(DiffAction.Deleted, parameters.ExtractEnumValue<DiffAction>("mode"));
            Assert.Null(parameters.ExtractEnumValue<DiffAction>("bad"));
            Assert.Equal(DiffAction.Added, parameters.ExtractEnumValue("missing", DiffAction.Added));
        }
    }
}
