using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Net.Http;
using System.Net.Http.Headers;

#pragma warning disable 1591
#pragma warning disable 8073
#pragma warning disable 3016
#pragma warning disable 8603

namespace Syvelia.Mobile.Core.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class GetAgreementResponse 
    {
        [JsonProperty("agreementId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int AgreementId { get; set; }

        [JsonProperty("body", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Body { get; set; }

        [JsonProperty("dateCreated", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? DateCreated { get; set; }

        [JsonProperty("fromDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? FromDate { get; set; }

        [JsonProperty("thruDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? ThruDate { get; set; }


        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static GetAgreementResponse FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<GetAgreementResponse>(data);
        }
    }
}
