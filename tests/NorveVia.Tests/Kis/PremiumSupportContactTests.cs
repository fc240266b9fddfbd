using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.PremiumServices.ViewModel;
using Xunit;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// Premium support contacts, which the support information builds afresh from each answer and
    /// keeps once each (Distinct): a country with the same numbers is one contact.
    /// </summary>
    public class PremiumSupportContactTests
    {
        [Fact]
        public void AContactBuiltTwiceWithTheSameNumbersIsKeptOnce()
        {
            PremiumSupportContact Build(params string[] numbers) => new PremiumSupportContact("Germany", numbers.ToList());

            var contacts = new List<PremiumSupportContact> { Build("1", "2"), Build("1", "2"), Build("3") };

            Assert.Equal(new[] { "1", "3" }, contacts.Distinct().Select(c => c.PhoneNumber));
        }
    }
}
