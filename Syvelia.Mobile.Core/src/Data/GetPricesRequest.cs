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
    public class GetPricesRequest 
    {
        [JsonProperty("startDate", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime StartDate { get; set; }
    
        [JsonProperty("endDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? EndDate { get; set; }
    
        [JsonProperty("countryId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CountryId { get; set; }
    
        [JsonProperty("supplierId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? SupplierId { get; set; }
    
        [JsonProperty("tierId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? TierId { get; set; }
    
        [JsonProperty("view", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool View { get; set; }
    
        [JsonProperty("submited", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool Submited { get; set; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static GetPricesRequest FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<GetPricesRequest>(data);
        }
    }
}
