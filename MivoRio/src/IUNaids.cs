/*
 * Defines a WCF web contract with two JSON GET operations: one lists a region's countries, the
 * other returns graph data for one country.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using BusinessObjects;

namespace MivoRio
{
    [ServiceContract]
    public interface IUNaids
    {
        /// <summary>
        /// The single path segment after the base address is bound to reg.
        /// </summary>
        [WebInvoke(Method = "GET",
           BodyStyle = WebMessageBodyStyle.WrappedRequest, ResponseFormat = WebMessageFormat.Json, UriTemplate = "{reg}")]
        [OperationContract]
        List<Region> sendd(string reg);

        [WebInvoke(Method = "GET",
          BodyStyle = WebMessageBodyStyle.WrappedRequest, ResponseFormat = WebMessageFormat.Json, UriTemplate = "countrydetail/{cname}/{name}")]
        [OperationContract]
        CountryFact countrydetail(string cname,string name);

    }
}
