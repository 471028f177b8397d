/*
 * Checks NortaTec's country-detail operation in two ways. First it goes over HTTP through
 * ServedHost, where the JSON reply is read back into a CountryFact. Then it calls the class
 * directly with names that should match nothing.
 */
using BusinessObjects;
using Xunit;

namespace MivoRio.Tests
{
    public class CountryDetailTests
    {
        [Fact]
        public void ServedCountryDetailReadsTheGraphFromTheDataFile()
        {
            using (ServedHost host = new ServedHost())
            {
                CountryFact fact = host.Get<CountryFact>("countrydetail/Kenya/prevalence");

                // Assert.Single fails unless the reply holds exactly one graph, and each list is
                // compared element by element in order.
                Graph graph = Assert.Single(fact.Graphs);
                Assert.Equal("HIV prevalence, adults (per 1000)", graph.GraphName);
                Assert.Equal(new[] { "2010", "2011", "2012" }, graph._xlabelList);
                Assert.Equal(new[] { "low", "mid", "high" }, graph._ylabelList);
                Assert.Equal(new[] { 62f, 60f, 57f }, graph._yvaluesList);

                // Jamaica's values check that fractional numbers such as 18.5 come back through
                // JSON as the same floats.
                CountryFact decimals = host.Get<CountryFact>("countrydetail/Jamaica/prevalence");
                Assert.Equal(new[] { 18.5f, 17f }, Assert.Single(decimals.Graphs)._yvaluesList);
            }
        }

        [Theory]
        [InlineData("Atlantis", "prevalence")]
        [InlineData("Jamaica", "newinfections")]
        [InlineData("Bad Name", "prevalence")]
        [InlineData(null, "prevalence")]
        public void UnknownOrInvalidNamesGiveOneEmptyGraph(string cname, string name)
        {
            // An unknown country, an unknown graph name, a name with a space and a null name each
            // still give one graph with every field null, not an exception or an empty list.
            Graph graph = Assert.Single(new NortaTec().countrydetail(cname, name).Graphs);

            Assert.Null(graph.GraphName);
            Assert.Null(graph.GraphType);
            Assert.Null(graph._xlabelList);
            Assert.Null(graph._ylabelList);
            Assert.Null(graph._yvaluesList);
        }
    }
}
