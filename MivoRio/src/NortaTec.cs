/*
 * Serves the IUNaids operations from hard-coded tables and an XML file. sendd maps a region key to
 * Region records built from fixed country arrays and reads no file. countrydetail loads
 * graphdetails.xml from the application base directory on every call. It checks that both path
 * segments are XML element names before putting them into XPath queries, then copies a matching
 * graph's name, labels and values into one Graph. Nothing is kept between calls; each call builds
 * its own objects.
 */
using System;
using System.Collections.Generic;
using BusinessObjects;
using System.Xml;

namespace MivoRio
{
    public class NortaTec : IUNaids
    {
        /// <summary>
        /// This method is not declared on IUNaids, so that contract does not expose it; for 5 it
        /// returns "You entered: 5".
        /// </summary>
        public string GetData(int value)
        {
            return string.Format("You entered: {0}", value);
        }

        /// <summary>
        /// Returns an empty list when reg matches none of the five keys. The comparison is exact
        /// and case-sensitive, so "caribbean" or a null reg gives nothing.
        /// </summary>
        public List<Region> sendd(string reg)
        {
            Region obj = null;
            List<Region> countrylist = new List<Region>();



            // Each name goes unchanged into Region.Country, in array order.
            string[] countryInEasternSouthern = { "Angola", "Botswana", "Comoros", "Eritrea", "Ethiopia", "Kenya", "Lesotho", "Madagascar", "Malawi", "Mauritius", "Mozambique", "Namibia", "Rwanda", "Seychelles", "South Africa", "Swaziland", "Uganda", "United Republic of Tanzania", "Zambia", "Zimbabwe" };
            string[] countryInWestCentral = { "Benin", "Burkina Faso", "Burundi", "Cameroon", "Cape Verde", "Central African Republic", "Chad", "Congo", "Côte d'Ivoire", "Democratic Republic of the Congo", "Equatorial Guinea", "Gabon", "Gambia", "Ghana", "Guinea", "Guinea-Bissau", "Liberia", "Mali", "Mauritania", "Niger", "Nigeria", "Sao Tome and Principe", "Senegal", "Sierra Leone", "Togo" };
            string[] countryInAsiaAndPacific = { "Afghanistan", "Australia", "Bangladesh", "Bhutan", "Cambodia", "China", "Federated States of Micronesia", "Fiji", "India", "Indonesia", "Japan", "Lao People's Democratic Republic", "Malaysia", "Maldives", "Marshall Islands", "Mongolia", "Myanmar", "Nepal", "New Zealand", "Pakistan", "Palau", "Papua New Guinea", "Philippines", "Republic of Korea", "Singapore", "Sri Lanka", "Thailand", "Tuvalu", "Viet Nam" };
            string[] countryInCaribbean = { "Antigua and Barbuda", "Bahamas", "Barbados", "Cuba", "Dominica", "Dominican Republic", "Grenada", "Guyana", "Haiti", "Jamaica", "Saint Kitts and Nevis", "Saint Lucia", "Saint Vincent and the Grenadines", "Suriname", "Trinidad and Tobago" };
            string[] countryInEasternEurope = { "Albania", "Armenia", "Azerbaijan", "Belarus", "Bosnia and Herzegovina", "Bulgaria", "Croatia", "Cyprus", "Czech Republic", "Estonia", "Georgia", "Hungary", "Kazakhstan", "Kyrgyzstan", "Latvia", "Lithuania", "Poland", "Republic of Moldova", "Romania", "Russian Federation", "Serbia", "Slovenia", "Tajikistan", "The Former Yugoslav Republic of Macedonia", "Turkey", "Ukraine", "Uzbekistan" };

            // Keys have no separators while the stored Regions labels use underscores:
            // "EastandSouthernAfrica" yields 20 records labelled "East_and_Southern_Africa".
            if (reg == "EastandSouthernAfrica")
            {
                for (int i = 0; i < countryInEasternSouthern.Length; i++)
                {
                    obj = new Region();
                    obj.Country = countryInEasternSouthern[i];
                    obj.Regions = "East_and_Southern_Africa";
                    // RegionFacts is left null for every entry, so callers get only country names
                    // and region labels.
                    obj.RegionFacts = null;
                    countrylist.Add(obj);
                }
            }

            // The checks are separate ifs, but the keys all differ, so at most one block runs per
            // call.
            if (reg == "WestandCentralAfrica")
            {
                for (int i = 0; i < countryInWestCentral.Length; i++)
                {
                    obj = new Region();
                    obj.Country = countryInWestCentral[i];
                    obj.Regions = "West_and_Central_Africa";
                    obj.RegionFacts = null;
                    countrylist.Add(obj);
                }
            }


            if (reg == "AsiaandPacific")
            {
                for (int i = 0; i < countryInAsiaAndPacific.Length; i++)
                {
                    obj = new Region();
                    obj.Country = countryInAsiaAndPacific[i];
                    obj.Regions = "Asia_and_Pacific";
                    obj.RegionFacts = null;
                    countrylist.Add(obj);
                }
            }

            if (reg == "EasternEuropeandCentralAsia")
            {
                for (int i = 0; i < countryInEasternEurope.Length; i++)
                {
                    obj = new Region();
                    obj.Country = countryInEasternEurope[i];
                    obj.Regions = "Eastern_Europe_and_Central_Asia";
                    obj.RegionFacts = null;
                    countrylist.Add(obj);
                }
            }

            // For this key the request value and the stored label are the same string.
            if (reg == "Caribbean")
            {
                for (int i = 0; i < countryInCaribbean.Length; i++)
                {
                    obj = new Region();
                    obj.Country = countryInCaribbean[i];
                    obj.Regions = "Caribbean";
                    obj.RegionFacts = null;
                    countrylist.Add(obj);
                }
            }

            return countrylist;
        }

        /// <summary>
        /// The graph data is stored as //graph//cname//name in the file: for example,
        /// countrydetail/Kenya/g1 reads the element g1 under Kenya. When it returns, the result
        /// holds one Graph, which is empty if nothing matched.
        /// </summary>
        public CountryFact countrydetail(string cname,string name)
        {
            int i;
            Graph graph = new Graph();
            CountryFact countryFact = new CountryFact();

            XmlDocument doc = new XmlDocument();
            // The file is read before the names are checked, so a missing or malformed file fails
            // the call even for names that would be rejected.
            doc.Load(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "graphdetails.xml"));
            // Both names are spliced into XPath text below. Anything that is not a plain NCName,
            // such as "South Africa" or a value with a quote, returns here with an empty Graph.
            if (!IsElementName(cname) || !IsElementName(name))
            {
                countryFact.Graphs.Add(graph);
                return countryFact;
            }
            // Finds every element named cname at any depth below any graph element.
            XmlNodeList countryNodes = doc.SelectNodes("//graph//" + cname);

            foreach (XmlNode countryNode in countryNodes)
            {
                if (cname == countryNode.Name)
                {

                   

                    // These queries search the whole document rather than countryNode, so if
                    // cname occurs more than once, later matches overwrite the same Graph object.
                    XmlNodeList graphNodes = doc.SelectNodes("//graph//" + cname + "//" + name);
                    XmlNodeList xnlForXlist = doc.SelectNodes("//graph//" + cname + "//" + name + "//xlabellist");
                    XmlNodeList xnlForYlist = doc.SelectNodes("//graph//" + cname + "//" + name + "//ylabellist");
                    XmlNodeList xnlForYvaluelist = doc.SelectNodes("//graph//" + cname + "//" + name + "//yvaluelist");



                    // Only elements named name are copied; if none exist, graph keeps its default
                    // fields.
                    foreach (XmlNode nodeIndividualgraph in graphNodes)
                    {
                        if (name == nodeIndividualgraph.Name)
                        {
                            // gname must exist as a child element; otherwise the indexer returns
                            // null and reading InnerText throws.
                            graph.GraphName = nodeIndividualgraph["gname"].InnerText;
                            foreach (XmlNode child in xnlForXlist)
                            {
                                // The length comes from this graph's xlabellist, but the text
                                // comes from each document-wide xlabellist match in turn, so the
                                // last match wins. Children are read by name x0, x1 and so on up
                                // to the count: three children fill x0 to x2.
                                graph._xlabelList = new string[nodeIndividualgraph["xlabellist"].ChildNodes.Count];
                                for (i = 0; i < nodeIndividualgraph["xlabellist"].ChildNodes.Count; i++)
                                {
                                    graph._xlabelList[i] = child["x" + i].InnerText;
                                }
                            }
                            // The y label array is sized once, before the loop, and its children
                            // are read by name y0, y1 and so on, as with the x labels.
                            graph._ylabelList = new string[nodeIndividualgraph["ylabellist"].ChildNodes.Count];
                            foreach (XmlNode child in xnlForYlist)
                            {
                                for (i = 0; i < nodeIndividualgraph["ylabellist"].ChildNodes.Count; i++)
                                {
                                    graph._ylabelList[i] = child["y" + i].InnerText;
                                }

                            }

                            // The yvaluelist children are also named y0, y1 and so on, and each
                            // one must parse as a number.
                            graph._yvaluesList = new float[nodeIndividualgraph["yvaluelist"].ChildNodes.Count];
                            foreach (XmlNode child in xnlForYvaluelist)
                            {
                                for (i = 0; i < nodeIndividualgraph["yvaluelist"].ChildNodes.Count; i++)
                                {
                                    // Values are parsed as floats with a point for decimals, whatever
                                    // the culture; "12" becomes 12f and "12.5" 12.5f.
                                    graph._yvaluesList[i] = Convert.ToSingle(child["y" + i].InnerText, System.Globalization.CultureInfo.InvariantCulture);
                                }

                            }

                        }
                    }
                }
            }
            // This is also reached when no country matches, and the caller then gets a Graph with
            // only default fields.
            countryFact.Graphs.Add(graph);
            return countryFact;
        }

        /// <summary>
        /// Returns true for a valid XML non-colonized name such as "Kenya". It returns false for
        /// null or for a value with a space, a colon or a leading digit, such as "South Africa" or
        /// "2x".
        /// </summary>
        private static bool IsElementName(string value)
        {
            try
            {
                XmlConvert.VerifyNCName(value);
                return true;
            }
            catch (ArgumentNullException)
            {
                return false;
            }
            catch (XmlException)
            {
                return false;
            }
        }


    }
}
