/*
 * Checks the region lookup sendd. Over HTTP, a region key returns that region's countries as JSON.
 * Called directly, each of five keys returns a set number of countries tagged with a region name,
 * and any other key returns an empty list. GetData must put fixed text before its argument.
 */
using System.Collections.Generic;
using BusinessObjects;
using Xunit;

namespace MivoRio.Tests
{
    public class RegionTests
    {
        [Fact]
        public void ServedRegionListsItsCountriesAsJson()
        {
            using (ServedHost host = new ServedHost())
            {
                List<Region> countries = host.Get<List<Region>>("Caribbean");

                // The count and the first entry are both fixed, so the order of the list is tested
                // as well as its contents.
                Assert.Equal(15, countries.Count);
                Assert.Equal("Antigua and Barbuda", countries[0].Country);
                Assert.All(countries, c => Assert.Equal("Caribbean", c.Regions));
            }
        }

        [Fact]
        public void EachKeyGivesItsOwnCountriesAndAnyOtherNone()
        {
            IUNaids service = new NortaTec();
            // Each key is the region name without its underscores, so East_and_Southern_Africa
            // becomes EastandSouthernAfrica, but each country's Regions keeps them. Caribbean has
            // no underscores, so its key and name match.
            var regions = new[]
            {
                new { Key = "EastandSouthernAfrica", Count = 20, Name = "East_and_Southern_Africa" },
                new { Key = "WestandCentralAfrica", Count = 25, Name = "West_and_Central_Africa" },
                new { Key = "AsiaandPacific", Count = 29, Name = "Asia_and_Pacific" },
                new { Key = "EasternEuropeandCentralAsia", Count = 27, Name = "Eastern_Europe_and_Central_Asia" },
                new { Key = "Caribbean", Count = 15, Name = "Caribbean" },
            };
            foreach (var region in regions)
            {
                List<Region> countries = service.sendd(region.Key);
                Assert.Equal(region.Count, countries.Count);
                Assert.All(countries, c => Assert.Equal(region.Name, c.Regions));
            }

            // Keys must match exactly: lower-case caribbean and a null key both give an empty
            // list, not an error.
            Assert.Empty(service.sendd("Nowhere"));
            Assert.Empty(service.sendd("caribbean"));
            Assert.Empty(service.sendd(null));
        }

        [Fact]
        public void GetDataEchoesTheValue()
        {
            Assert.Equal("You entered: 5", new NortaTec().GetData(5));
        }
    }
}
